/*
 * Runs a 4x4 sliding-and-merging tile game on an int board where 0 is an empty cell, and names
 * each tile value after a zodiac animal by its base-2 logarithm. Move slides every row or column
 * toward the chosen direction and merges equal neighbours once. It records each tile motion and
 * merge, spawns a new tile, then checks for a win or a loss. NewGame or SetBoard resets all state.
 * After a successful Move, LastTransition holds what a view needs to animate the move, and Score
 * holds the sum of all merged values.
 */
namespace DormeNex.Core.Training;

public sealed record Zodiac2048TileMotion(int FromRow, int FromColumn, int ToRow, int ToColumn, int Value);

public sealed record Zodiac2048Cell(int Row, int Column);

public sealed record Zodiac2048SpawnedTile(int Row, int Column, int Value);

/// <summary>
/// Motions and MergedCells refer to the board before the move. SettledBoard is the board after
/// merges but before the spawn, so slides can be shown first and SpawnedTile added afterwards.
/// SpawnedTile is null when no cell was empty.
/// </summary>
public sealed record Zodiac2048MoveTransition(
    IReadOnlyList<Zodiac2048TileMotion> Motions,
    IReadOnlyList<Zodiac2048Cell> MergedCells,
    int[,] SettledBoard,
    Zodiac2048SpawnedTile? SpawnedTile);

public class Zodiac2048GameEngine
{
    public int[,] Board { get; private set; } = new int[BoardSize, BoardSize];
    public int Score { get; private set; }
    public bool IsGameOver { get; private set; }
    public bool HasWon { get; private set; }
    public Zodiac2048MoveTransition? LastTransition { get; private set; }

    public static readonly string[] ZodiacNames = ["", "Rat", "Ox", "Tiger", "Rabbit", "Dragon", "Snake", "Horse", "Goat", "Monkey", "Rooster", "Dog"];

    private readonly Random _random = new();
    private const int BoardSize = 4;

    public static string TileToZodiac(int value)
        => value <= 0 ? "" : ZodiacNames[Math.Min((int)Math.Log2(value), ZodiacNames.Length - 1)];

    public void NewGame()
    {
        Board = new int[BoardSize, BoardSize];
        Score = 0;
        IsGameOver = false;
        HasWon = false;
        LastTransition = null;
        SpawnTile();
        SpawnTile();
    }

    public void SetBoard(int[,] board)
    {
        // No tile is spawned and the win or loss state is not checked, so the supplied board is
        // used exactly as given.
        Board = (int[,])board.Clone();
        Score = 0;
        IsGameOver = false;
        HasWon = false;
        LastTransition = null;
    }

    public bool Move(HeadDirection direction)
    {
        LastTransition = null;
        // Once a 2048 tile exists, every move is refused.
        if (direction == HeadDirection.None || IsGameOver || HasWon) return false;

        var newBoard = new int[BoardSize, BoardSize];
        var motions = new List<Zodiac2048TileMotion>();
        var mergedCells = new List<Zodiac2048Cell>();
        var scoreGain = 0;

        for (var line = 0; line < BoardSize; line++)
        {
            // Tiles are gathered starting from the edge the board moves toward, with empty cells
            // skipped.
            var tiles = new List<SourceTile>(BoardSize);
            for (var offset = 0; offset < BoardSize; offset++)
            {
                var source = CoordinateFor(direction, line, offset);
                var value = Board[source.Row, source.Column];
                if (value > 0) tiles.Add(new SourceTile(source.Row, source.Column, value));
            }

            var target = 0;
            for (var index = 0; index < tiles.Count; index++)
            {
                var current = tiles[index];
                var destination = CoordinateFor(direction, line, target);
                // Only tiles that sit next to each other once gaps are removed can merge. The
                // index++ below skips the partner so a merged tile cannot merge again. For
                // example, 2,2,2,2 becomes 4,4 and 2,2,2 becomes 4,2.
                var canMerge = index + 1 < tiles.Count && tiles[index + 1].Value == current.Value;

                motions.Add(new Zodiac2048TileMotion(current.Row, current.Column, destination.Row, destination.Column, current.Value));

                if (canMerge)
                {
                    var other = tiles[index + 1];
                    // Both merging tiles get a motion to the same destination cell.
                    motions.Add(new Zodiac2048TileMotion(other.Row, other.Column, destination.Row, destination.Column, other.Value));
                    var merged = current.Value * 2;
                    newBoard[destination.Row, destination.Column] = merged;
                    mergedCells.Add(new Zodiac2048Cell(destination.Row, destination.Column));
                    scoreGain += merged;
                    index++;
                }
                else
                {
                    newBoard[destination.Row, destination.Column] = current.Value;
                }

                target++;
            }
        }

        // An unchanged board means nothing slid or merged, so no tile spawns and LastTransition
        // stays null.
        if (BoardsEqual(Board, newBoard)) return false;

        Board = newBoard;
        Score += scoreGain;
        // The board is cloned before SpawnTile writes into Board, so the settled board excludes
        // the new tile.
        var settledBoard = (int[,])newBoard.Clone();
        var spawnedTile = SpawnTile();
        CheckGameState();
        LastTransition = new Zodiac2048MoveTransition(motions, mergedCells, settledBoard, spawnedTile);
        return true;
    }

    /// <summary>
    /// Offset 0 is the edge the tiles move toward. For Right, offset 0 is column 3, and for Down it
    /// is row 3.
    /// </summary>
    private static (int Row, int Column) CoordinateFor(HeadDirection direction, int line, int offset) => direction switch
    {
        HeadDirection.Left => (line, offset),
        HeadDirection.Right => (line, BoardSize - 1 - offset),
        HeadDirection.Up => (offset, line),
        HeadDirection.Down => (BoardSize - 1 - offset, line),
        _ => throw new ArgumentOutOfRangeException(nameof(direction), direction, null)
    };

    private static bool BoardsEqual(int[,] first, int[,] second)
    {
        for (var row = 0; row < BoardSize; row++)
            for (var column = 0; column < BoardSize; column++)
                if (first[row, column] != second[row, column]) return false;
        return true;
    }

    private Zodiac2048SpawnedTile? SpawnTile()
    {
        var emptyCells = new List<(int Row, int Column)>();
        for (var row = 0; row < BoardSize; row++)
            for (var column = 0; column < BoardSize; column++)
                if (Board[row, column] == 0) emptyCells.Add((row, column));

        if (emptyCells.Count == 0) return null;

        var cell = emptyCells[_random.Next(emptyCells.Count)];
        // New tiles are 2 about nine times in ten and 4 otherwise.
        var value = _random.NextDouble() < 0.9 ? 2 : 4;
        Board[cell.Row, cell.Column] = value;
        return new Zodiac2048SpawnedTile(cell.Row, cell.Column, value);
    }

    private void CheckGameState()
    {
        // The win check runs first and returns early, so a board holding 2048 is never also marked
        // game over.
        for (var row = 0; row < BoardSize; row++)
            for (var column = 0; column < BoardSize; column++)
                if (Board[row, column] >= 2048)
                {
                    HasWon = true;
                    return;
                }

        for (var row = 0; row < BoardSize; row++)
            for (var column = 0; column < BoardSize; column++)
            {
                if (Board[row, column] == 0) return;
                // The 3 equals BoardSize - 1. The game is lost only when there is no empty cell
                // and no equal horizontal or vertical neighbours.
                if (column < 3 && Board[row, column] == Board[row, column + 1]) return;
                if (row < 3 && Board[row, column] == Board[row + 1, column]) return;
            }

        IsGameOver = true;
    }

    private sealed record SourceTile(int Row, int Column, int Value);
}
