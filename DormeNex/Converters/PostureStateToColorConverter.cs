using System;
using DormeNex.Core.Models;
using Microsoft.UI;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;

namespace DormeNex.Converters;

/// <summary>
/// Colours a CervicalPostureState by how bad the posture is, in the order QualityScoreCalculator
/// weighs them and the reminder engine alerts on them: straight and up are good, down less than
/// ten percent is mild, down slightly is reminded, emergency is severe.
/// </summary>
public class PostureStateToColorConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language) =>
        new SolidColorBrush(value switch
        {
            CervicalPostureState.LookingStraightLeft or CervicalPostureState.LookingStraightCenter
                or CervicalPostureState.LookingStraightRight => Colors.SeaGreen,
            CervicalPostureState.LookingUpLeft or CervicalPostureState.LookingUpRight => Colors.MediumSeaGreen,
            CervicalPostureState.LookingDownLessTenPercent => Colors.Goldenrod,
            CervicalPostureState.LookingDownSlightly => Colors.DarkOrange,
            CervicalPostureState.CervicalSpineEmergency => Colors.Crimson,
            _ => Colors.Gray,
        });

    public object ConvertBack(object value, Type targetType, object parameter, string language) =>
        throw new NotImplementedException();
}
