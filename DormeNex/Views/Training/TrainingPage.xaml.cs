/*
 * Shows a fixed list of training games and, on a button click, opens the game whose Id matches the
 * button's Tag in the hosting frame. Each entry bundles display text, tags, a packaged icon and
 * the page type to open.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Media.Imaging;

namespace DormeNex.Views.Training;

public sealed partial class TrainingPage : Page {
    /// <summary>
    /// Ids must match button Tags; lookup takes the first match, so duplicate Ids hide later
    /// entries.
    /// </summary>
    public IReadOnlyList<TrainingFeatureViewModel> Features { get; } =
    [
        new(
            "headGame",
            "头控星舰",
            "通过头部方向操控星舰，在补给航线上完成持续颈椎活动训练。",
            ["颈椎康复"],
            TrainingIcon("head-starship.png"),
            typeof(Games.HeadPilotStarship.StarshipPage)),
        new(
            "zodiac2048",
            "合成十二生肖",
            "通过转头、抬头和低头控制棋盘滑动，在合成生肖的过程中活动颈部。",
            ["颈椎康复"],
            TrainingIcon("zodiac-grid.png"),
            typeof(Games.Zodiac2048.Zodiac2048Page)),
        new(
            "marathonRunner",
            "欢乐马拉松",
            "在深圳赛道原地跑步前进，通过换道、跳跃、下蹲完成连续训练。",
            ["全身运动", "有氧运动"],
            TrainingIcon("parkour-marathon.png"),
            typeof(Games.MarathonRunner.MarathonRunnerPage)),
        new(
            "skiGame",
            "体感滑雪",
            "在雪山中划动双臂转向，跳跃越过障碍，下蹲体验体感滑雪。",
            ["全身运动", "平衡训练"],
            TrainingIcon("skiing.png"),
            typeof(Games.MotionSkiing.SkiPage))
    ];

    public TrainingPage() {
        InitializeComponent();
    }

    /// <summary>
    /// Icons resolve inside the app package's training image folder.
    /// </summary>
    private static BitmapImage TrainingIcon(string fileName) =>
        new(new Uri($"ms-appx:///Resources/Imported/Images/Training/{fileName}"));

    private void OnOpenFeature(object sender, RoutedEventArgs e) {
        // Ignores senders that are not Buttons with a string Tag, and tags that match no feature.
        if (sender is not Button { Tag: string featureId }) return;
        var feature = Features.FirstOrDefault(feature => feature.Id == featureId);
        if (feature is null) return;
        // Passes the Id as the navigation parameter and suppresses the transition animation.
        Frame.Navigate(feature.DestinationPage, feature.Id,
            new SuppressNavigationTransitionInfo());
    }
}
