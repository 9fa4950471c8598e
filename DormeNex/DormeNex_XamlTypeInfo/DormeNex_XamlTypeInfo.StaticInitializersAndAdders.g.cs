#pragma warning disable 1591

namespace DormeNex.DormeNex_XamlTypeInfo
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2411")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class XamlTypeInfoProvider
    {
        private void StaticInitializer_27_NavigationViewItemBase()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewItemBase).TypeHandle);
        }
        private void StaticInitializer_29_InfoBadge()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.InfoBadge).TypeHandle);
        }
        private void StaticInitializer_31_MainWindow()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::MainWindow).TypeHandle);
        }
        private void StaticInitializer_33_AboutPage()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DormeNex.Views.About.AboutPage).TypeHandle);
        }
        private void StaticInitializer_36_TabViewItem()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.TabViewItem).TypeHandle);
        }
        private void StaticInitializer_39_TabViewItemTemplateSettings()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.TabViewItemTemplateSettings).TypeHandle);
        }
        private void StaticInitializer_40_Color()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Windows.UI.Color).TypeHandle);
        }
        private void StaticInitializer_41_Byte()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(byte).TypeHandle);
        }
        private void StaticInitializer_42_ProgressBar()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ProgressBar).TypeHandle);
        }
        private void StaticInitializer_44_ProgressBarTemplateSettings()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings).TypeHandle);
        }
        private void StaticInitializer_45_SKXamlCanvas()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SkiaSharp.Views.Windows.SKXamlCanvas).TypeHandle);
        }
        private void StaticInitializer_48_SKSize()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SkiaSharp.SKSize).TypeHandle);
        }
        private void StaticInitializer_49_ProgressRing()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ProgressRing).TypeHandle);
        }
        private void StaticInitializer_50_ProgressRingTemplateSettings()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings).TypeHandle);
        }
        private void StaticInitializer_51_ItemsRepeater()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ItemsRepeater).TypeHandle);
        }
        private void StaticInitializer_53_Layout()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.Layout).TypeHandle);
        }
        private void StaticInitializer_55_ItemCollectionTransitionProvider()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider).TypeHandle);
        }
        private void StaticInitializer_56_ItemsSourceView()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ItemsSourceView).TypeHandle);
        }
        private void StaticInitializer_57_InfoBar()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.InfoBar).TypeHandle);
        }
        private void StaticInitializer_58_InfoBarSeverity()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.InfoBarSeverity).TypeHandle);
        }
        private void StaticInitializer_60_ICommand()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Windows.Input.ICommand).TypeHandle);
        }
        private void StaticInitializer_61_InfoBarTemplateSettings()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings).TypeHandle);
        }
        private void StaticInitializer_62_UniformGridLayout()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.UniformGridLayout).TypeHandle);
        }
        private void StaticInitializer_63_VirtualizingLayout()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.VirtualizingLayout).TypeHandle);
        }
        private void StaticInitializer_64_UniformGridLayoutItemsJustification()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification).TypeHandle);
        }
        private void StaticInitializer_65_UniformGridLayoutItemsStretch()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch).TypeHandle);
        }
        private void StaticInitializer_68_IndexBasedLayoutOrientation()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation).TypeHandle);
        }
        private void StaticInitializer_69_DanceLevelSelectPage()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DormeNex.Views.Games.DanceTraining.DanceLevelSelectPage).TypeHandle);
        }
        private void StaticInitializer_70_WebView2()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.WebView2).TypeHandle);
        }
        private void StaticInitializer_71_CoreWebView2()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.Web.WebView2.Core.CoreWebView2).TypeHandle);
        }
        private void StaticInitializer_72_Uri()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Uri).TypeHandle);
        }
        private void StaticInitializer_73_StarshipPage()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DormeNex.Views.Games.HeadPilotStarship.StarshipPage).TypeHandle);
        }
        private void StaticInitializer_74_MarathonRunnerPage()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DormeNex.Views.Games.MarathonRunner.MarathonRunnerPage).TypeHandle);
        }
        private void StaticInitializer_75_MotionBallPage()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DormeNex.Views.Games.MotionBall.MotionBallPage).TypeHandle);
        }
        private void StaticInitializer_76_SkiPage()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DormeNex.Views.Games.MotionSkiing.SkiPage).TypeHandle);
        }
        private void StaticInitializer_77_Zodiac2048Page()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DormeNex.Views.Games.Zodiac2048.Zodiac2048Page).TypeHandle);
        }
        private void StaticInitializer_78_TimeSpanFormatConverter()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DormeNex.Converters.TimeSpanFormatConverter).TypeHandle);
        }
        private void StaticInitializer_79_BoolToVisibilityConverter()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DormeNex.Converters.BoolToVisibilityConverter).TypeHandle);
        }
        private void StaticInitializer_80_PostureStateToColorConverter()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DormeNex.Converters.PostureStateToColorConverter).TypeHandle);
        }
        private void StaticInitializer_81_AssetNameToImageSourceConverter()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DormeNex.Converters.AssetNameToImageSourceConverter).TypeHandle);
        }
        private void StaticInitializer_82_ResponsiveColumns()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DormeNex.Views.Common.ResponsiveColumns).TypeHandle);
        }
        private void StaticInitializer_83_CervicalMonitoringPage()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DormeNex.Views.Monitoring.CervicalMonitoringPage).TypeHandle);
        }
        private void StaticInitializer_84_MonitoringViewModel()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DormeNex.Views.Monitoring.MonitoringViewModel).TypeHandle);
        }
        private void StaticInitializer_85_ObservableObject()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.Mvvm.ComponentModel.ObservableObject).TypeHandle);
        }
        private void StaticInitializer_86_MonitoringPage()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DormeNex.Views.Monitoring.MonitoringPage).TypeHandle);
        }
        private void StaticInitializer_87_OnboardingPage()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DormeNex.Views.Onboarding.OnboardingPage).TypeHandle);
        }
        private void StaticInitializer_88_DateTimeFormatConverter()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DormeNex.Converters.DateTimeFormatConverter).TypeHandle);
        }
        private void StaticInitializer_89_PercentageFormatConverter()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DormeNex.Converters.PercentageFormatConverter).TypeHandle);
        }
        private void StaticInitializer_90_CervicalSessionDetailPage()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DormeNex.Views.Statistics.CervicalSessionDetailPage).TypeHandle);
        }
        private void StaticInitializer_91_DateTime()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.DateTime).TypeHandle);
        }
        private void StaticInitializer_92_QualityBarHeightConverter()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DormeNex.Converters.QualityBarHeightConverter).TypeHandle);
        }
        private void StaticInitializer_93_TabView()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.TabView).TypeHandle);
        }
        private void StaticInitializer_94_TabViewWidthMode()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.TabViewWidthMode).TypeHandle);
        }
        private void StaticInitializer_95_TabViewCloseButtonOverlayMode()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.TabViewCloseButtonOverlayMode).TypeHandle);
        }
        private void StaticInitializer_96_StatisticsPage()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DormeNex.Views.Statistics.StatisticsPage).TypeHandle);
        }
        private void StaticInitializer_97_StatisticsViewModel()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DormeNex.Views.Statistics.StatisticsViewModel).TypeHandle);
        }
        private void StaticInitializer_98_ResponsiveCardLayout()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DormeNex.Views.Common.ResponsiveCardLayout).TypeHandle);
        }
        private void StaticInitializer_99_NonVirtualizingLayout()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NonVirtualizingLayout).TypeHandle);
        }
        private void StaticInitializer_100_StackLayout()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.StackLayout).TypeHandle);
        }
        private void StaticInitializer_101_TrainingPage()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DormeNex.Views.Training.TrainingPage).TypeHandle);
        }
        private void StaticInitializer_102_IReadOnlyList()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.Generic.IReadOnlyList<global::DormeNex.Views.Training.TrainingFeatureViewModel>).TypeHandle);
        }
        private void StaticInitializer_103_TreeViewNode()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.TreeViewNode).TypeHandle);
        }
        private void StaticInitializer_104_IList()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.Generic.IList<global::Microsoft.UI.Xaml.Controls.TreeViewNode>).TypeHandle);
        }
        private void MapAdd_0_XamlControlsResources(object instance,object key,object item)
        {
            global::System.Collections.Generic.IDictionary<object, object> map = (global::System.Collections.Generic.IDictionary<object, object>)instance;
            object key_local = key;
            object item_local = item;
            map.Add(key_local, item_local);
        }
        private void VectorAdd_13_IList(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<object> vector = (global::System.Collections.Generic.ICollection<object>)instance;
            object item_local = item;
            vector.Add(item_local);
        }
        private void VectorAdd_104_IList(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Microsoft.UI.Xaml.Controls.TreeViewNode> vector = (global::System.Collections.Generic.ICollection<global::Microsoft.UI.Xaml.Controls.TreeViewNode>)instance;
            global::Microsoft.UI.Xaml.Controls.TreeViewNode item_local = (global::Microsoft.UI.Xaml.Controls.TreeViewNode)item;
            vector.Add(item_local);
        }
    }
}
