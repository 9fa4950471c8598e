/*
 * Attached property that makes a Grid show all its children side by side in equal star columns
 * when it is wide enough, and otherwise stacks them in one column of auto-height rows. Setting the
 * property arranges the grid once and subscribes to its size changes for later rearranging.
 * Anything that is not a Grid is ignored.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace DormeNex.Views.Common;

/// <summary>
/// 根据可用宽度在等分多列与纵向单列之间自动切换。
/// </summary>
public static class ResponsiveColumns
{
    /// <summary>
    /// 每列所需的最小宽度；设置后立即排列，并在控件 SizeChanged 时重新排列。
    /// </summary>
    public static readonly DependencyProperty MinColumnWidthProperty =
        DependencyProperty.RegisterAttached(
            "MinColumnWidth",
            typeof(double),
            typeof(ResponsiveColumns),
            new PropertyMetadata(0.0, OnChanged));

    /// <inheritdoc cref="MinColumnWidthProperty"/>
    public static double GetMinColumnWidth(DependencyObject obj) => 
        (double)obj.GetValue(MinColumnWidthProperty);
    
    /// <inheritdoc cref="MinColumnWidthProperty"/>
    public static void SetMinColumnWidth(DependencyObject obj, double value) =>
        obj.SetValue(MinColumnWidthProperty, value);

    private static void OnChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
    {
        if (obj is not Grid grid) return;
        // Unsubscribing first keeps repeated property changes from attaching the handler more than
        // once.
        grid.SizeChanged -= OnSizeChanged;
        grid.SizeChanged += OnSizeChanged;
        Arrange(grid);
    }

    private static void OnSizeChanged(object sender, SizeChangedEventArgs args) => Arrange((Grid)sender);

    private static void Arrange(Grid grid)
    {
        if (grid.ActualWidth <= 0 || grid.Children.Count == 0) return;

        // Example: three children with a minimum of 200 and spacing of 12 need 3×200 + 2×12 = 624.
        // At a width of 624 or more, each child gets its own column; below that, they stack.
        var columns = grid.ActualWidth >= grid.Children.Count * GetMinColumnWidth(grid) +
                      (grid.Children.Count - 1) * grid.ColumnSpacing
            ? grid.Children.Count
            : 1;
        var rows = columns == 1 ? grid.Children.Count : 1;

        // When the definitions already match the chosen shape, nothing is rebuilt, so ordinary
        // resizes do no work.
        if (grid.ColumnDefinitions.Count == columns && grid.RowDefinitions.Count == rows) return;

        grid.ColumnDefinitions.Clear();
        grid.RowDefinitions.Clear();
        for (var i = 0; i < columns; i++) grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        for (var i = 0; i < rows; i++) grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

        // Each child is placed by its index, either in column i of row 0 or in row i of column 0.
        for (var i = 0; i < grid.Children.Count; i++)
            if (grid.Children[i] is FrameworkElement child)
            {
                Grid.SetColumn(child, columns == 1 ? 0 : i);
                Grid.SetRow(child, columns == 1 ? i : 0);
            }
    }
}
