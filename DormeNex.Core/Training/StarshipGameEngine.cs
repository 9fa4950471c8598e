/*
 * Runs a separate 2D canvas game: Start places the ship and clears entities, and each Update moves
 * the ship by the held direction and moves every entity down. Update then spawns one entity on a
 * timer, resolves collisions, and drops entities more than 50 px below the canvas. Touching a
 * collectible adds 10 points and removes it, while touching an obstacle stops the game. Y grows
 * downward, so Up decreases ShipY.
 */
using System;
using System.Collections.Generic;

namespace DormeNex.Core.Training;

/// <summary>
/// Y is re-declared settable so Update can move entities in place. Record equality and
/// with-expressions use the current Y.
/// </summary>
public record GameEntity(double X, double Y, bool IsCollectible)
{
    public double Y { get; set; } = Y;
}

public class StarshipGameEngine
{
    private readonly List<GameEntity> _entities = new();
    private readonly Random _random = new();
    private readonly double _canvasWidth;
    private readonly double _canvasHeight;

    public double ShipX { get; private set; }
    public double ShipY { get; private set; }
    public int Score { get; private set; }
    public bool IsRunning { get; private set; }
    public bool IsPaused { get; set; }
    public double ElapsedTime { get; private set; }

    // Configuration
    private readonly double _shipSpeed = 300.0; // pixels per second
    private readonly double _obstacleSpeed = 200.0; // pixels per second
    private readonly double _spawnInterval = 1.5; // seconds
    private double _timeSinceLastSpawn = 0;

    public IReadOnlyList<GameEntity> Entities => _entities;

    /// <summary>
    /// IsRunning starts false, so Update does nothing until Start is called.
    /// </summary>
    public StarshipGameEngine(double canvasWidth, double canvasHeight)
    {
        _canvasWidth = canvasWidth;
        _canvasHeight = canvasHeight;
    }

    public void Start()
    {
        ShipX = _canvasWidth / 2.0;
        ShipY = _canvasHeight * 0.85; // Near the bottom
        Score = 0;
        ElapsedTime = 0;
        _timeSinceLastSpawn = 0;
        _entities.Clear();
        IsRunning = true;
    }

    /// <summary>
    /// Vertical movement runs at half the horizontal speed, and the ship is kept at least 30 px
    /// from each canvas edge.
    /// </summary>
    public void Update(HeadDirection direction, double deltaSeconds)
    {
        if (!IsRunning || IsPaused) return;

        ElapsedTime += deltaSeconds;

        // Move ship
        switch (direction)
        {
            case HeadDirection.Left:
                ShipX = Math.Max(30, ShipX - _shipSpeed * deltaSeconds);
                break;
            case HeadDirection.Right:
                ShipX = Math.Min(_canvasWidth - 30, ShipX + _shipSpeed * deltaSeconds);
                break;
            case HeadDirection.Up:
                ShipY = Math.Max(30, ShipY - _shipSpeed * deltaSeconds * 0.5);
                break;
            case HeadDirection.Down:
                ShipY = Math.Min(_canvasHeight - 30, ShipY + _shipSpeed * deltaSeconds * 0.5);
                break;
        }

        // Move entities
        foreach (var entity in _entities)
        {
            entity.Y += _obstacleSpeed * deltaSeconds;
        }

        // Spawn new entities
        _timeSinceLastSpawn += deltaSeconds;
        if (_timeSinceLastSpawn >= _spawnInterval)
        {
            // The timer is reset to zero rather than reduced by the interval, so leftover time is
            // dropped and at most one entity spawns per call.
            _timeSinceLastSpawn = 0;
            SpawnEntity();
        }

        // Check collisions
        CheckCollisions();

        // Clean up out of bounds entities
        _entities.RemoveAll(e => e.Y > _canvasHeight + 50);
    }

    private void SpawnEntity()
    {
        // Spawn horizontally
        double x = _random.NextDouble() * (_canvasWidth - 60) + 30;
        // 60% chance for collectible
        bool isCollectible = _random.NextDouble() > 0.4;
        // Entities appear 30 px above the top edge at an x between 30 and width - 30. The chance
        // of a collectible is 0.6.
        _entities.Add(new GameEntity(x, -30, isCollectible));
    }

    /// <summary>
    /// Iterating backwards lets RemoveAt run without skipping entries. Hitting an obstacle breaks
    /// the loop, so collectibles not yet checked in that frame are left in place. Contact requires
    /// a distance strictly below 30 px.
    /// </summary>
    private void CheckCollisions()
    {
        // Circle collision around the ship center
        for (int i = _entities.Count - 1; i >= 0; i--)
        {
            var entity = _entities[i];
            double dx = entity.X - ShipX;
            double dy = entity.Y - ShipY;
            double distSq = dx * dx + dy * dy;

            if (Math.Sqrt(distSq) < 30) // 30px collision radius
            {
                if (entity.IsCollectible)
                {
                    Score += 10;
                    _entities.RemoveAt(i);
                }
                else
                {
                    IsRunning = false;
                    break;
                }
            }
        }
    }

    // For testing purposes
    public void SpawnTestCollectible(double x, double y)
    {
        _entities.Add(new GameEntity(x, y, true));
    }

    // For testing purposes
    public void SpawnTestObstacle(double x, double y)
    {
        _entities.Add(new GameEntity(x, y, false));
    }
}
