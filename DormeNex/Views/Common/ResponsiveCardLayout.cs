/*
 * Lays out children in a grid of one column, or two once the available width reaches 984, with
 * gaps of 24. Measure picks the column count, the item width and each row's height, which is the
 * height of its tallest child. Arrange reuses those stored values, so it relies on Measure having
 * run for the same children.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Linq;

namespace DormeNex.Views.Common;

/// <summary>
/// 当容器足够宽时显示为两列网格，不足时显示为纵列网格。
/// </summary>
public sealed class ResponsiveCardLayout : NonVirtualizingLayout 
{
    private const double Gap = 24;
    private int _columns = 1;
    private double _itemWidth;
    private double[] _rowHeights = Array.Empty<double>();

    /// <inheritdoc/>
    protected override Windows.Foundation.Size MeasureOverride(NonVirtualizingLayoutContext context,
        Windows.Foundation.Size availableSize)
    {
        // An infinite width, as in a horizontal scroller, falls back to 640, which gives one
        // column.
        var width = double.IsFinite(availableSize.Width) ? Math.Max(1, availableSize.Width) : 640;
        _columns = width >= 984 ? 2 : 1;
        // Example: at width 1000 with two columns, each item is (1000 − 24) / 2 = 488 wide.
        _itemWidth = (width - Gap * (_columns - 1)) / _columns;
        // Ceiling division, so 5 children in 2 columns need 3 rows.
        _rowHeights = new double[(context.Children.Count + _columns - 1) / _columns];

        for (var i = 0; i < context.Children.Count; i++)
        {
            var child = context.Children[i];
            child.Measure(new Windows.Foundation.Size(_itemWidth, double.PositiveInfinity));
            _rowHeights[i / _columns] = Math.Max(_rowHeights[i / _columns], child.DesiredSize.Height);
        }

        return new Windows.Foundation.Size(width, _rowHeights.Sum() + Gap * Math.Max(0, _rowHeights.Length - 1));
    }

    /// <inheritdoc/>
    protected override Windows.Foundation.Size ArrangeOverride(NonVirtualizingLayoutContext context,
        Windows.Foundation.Size finalSize)
    {
        var top = 0.0;
        for (var i = 0; i < context.Children.Count; i++)
        {
            var row = i / _columns;
            context.Children[i].Arrange(new Windows.Foundation.Rect(i % _columns * (_itemWidth + Gap), top, _itemWidth, _rowHeights[row]));
            // Top moves down only after a row's last column, so the next row starts one row height
            // plus a gap lower.
            if (i % _columns == _columns - 1) top += _rowHeights[row] + Gap;
        }

        return finalSize;
    }
}
