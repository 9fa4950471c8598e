using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Interop;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using DormeNex;

namespace DormeNex
{
    namespace DormeNex_XamlTypeInfo
    {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2411")]
        internal partial class XamlTypeInfoProvider
        {
            public global::Microsoft.UI.Xaml.Markup.IXamlType GetXamlTypeByType(global::System.Type type)
            {
                global::Microsoft.UI.Xaml.Markup.IXamlType xamlType;

                lock(_xamlTypeCacheByType)
                {
                    if (_xamlTypeCacheByType.TryGetValue(type, out xamlType))
                    {
                        return xamlType;
                    }

                    int typeIndex = LookupTypeIndexByType(type);
                    if(typeIndex != -1)
                    {
                        xamlType = CreateXamlType(typeIndex);
                    }

                    if (xamlType == null || (xamlType is global::Microsoft.UI.Xaml.Markup.XamlUserType userXamlType && userXamlType.IsReturnTypeStub && !userXamlType.IsLocalType))
                    {
                        global::Microsoft.UI.Xaml.Markup.IXamlType otherProviderXamlType = CheckOtherMetadataProvidersForType(type);
                        if (otherProviderXamlType != null)
                        {
                            if (otherProviderXamlType.IsConstructible || xamlType == null)
                            {
                                xamlType = otherProviderXamlType;
                            }
                        }
                    }

                    if (xamlType != null)
                    {
                        _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                        _xamlTypeCacheByType.Add(xamlType.UnderlyingType, xamlType);
                    }
                }

                return xamlType;
            }

            public global::Microsoft.UI.Xaml.Markup.IXamlType GetXamlTypeByName(string typeName)
            {
                if(string.IsNullOrEmpty(typeName))
                {
                    return null;
                }

                global::Microsoft.UI.Xaml.Markup.IXamlType xamlType;

                lock(_xamlTypeCacheByType)
                {
                    if (_xamlTypeCacheByName.TryGetValue(typeName, out xamlType))
                    {
                        return xamlType;
                    }

                    int typeIndex = LookupTypeIndexByName(typeName);
                    if(typeIndex != -1)
                    {
                        xamlType = CreateXamlType(typeIndex);
                    }

                    if (xamlType == null || (xamlType is global::Microsoft.UI.Xaml.Markup.XamlUserType userXamlType && userXamlType.IsReturnTypeStub && !userXamlType.IsLocalType))
                    {
                        global::Microsoft.UI.Xaml.Markup.IXamlType otherProviderXamlType = CheckOtherMetadataProvidersForName(typeName);
                        if (otherProviderXamlType != null)
                        {
                            if (otherProviderXamlType.IsConstructible || xamlType == null)
                            {
                                xamlType = otherProviderXamlType;
                            }
                        }
                    }

                    if (xamlType != null)
                    {
                        _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                        _xamlTypeCacheByType.Add(xamlType.UnderlyingType, xamlType);
                    }
                }

                return xamlType;
            }

            public global::Microsoft.UI.Xaml.Markup.IXamlMember GetMemberByLongName(string longMemberName)
            {
                if(string.IsNullOrEmpty(longMemberName))
                {
                    return null;
                }

                global::Microsoft.UI.Xaml.Markup.IXamlMember xamlMember;

                lock(_xamlMembers)
                {
                    if (_xamlMembers.TryGetValue(longMemberName, out xamlMember))
                    {
                        return xamlMember;
                    }

                    xamlMember = CreateXamlMember(longMemberName);
                    if(xamlMember != null)
                    {
                        _xamlMembers.Add(longMemberName, xamlMember);
                    }
                }

                return xamlMember;
            }

            private string[] _typeNameTable = null;
            private global::System.Type[] _typeTable = null;

            private void InitTypeTables()
            {
                _typeNameTable = new string[105];

                _typeNameTable[0] = "Microsoft.UI.Xaml.Controls.XamlControlsResources";
                _typeNameTable[1] = "Microsoft.UI.Xaml.ResourceDictionary";
                _typeNameTable[2] = "Object";
                _typeNameTable[3] = "Boolean";
                _typeNameTable[4] = "Microsoft.UI.Xaml.Controls.Button";
                _typeNameTable[5] = "Microsoft.UI.Xaml.Controls.NavigationView";
                _typeNameTable[6] = "Microsoft.UI.Xaml.Controls.ContentControl";
                _typeNameTable[7] = "Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible";
                _typeNameTable[8] = "System.Enum";
                _typeNameTable[9] = "System.ValueType";
                _typeNameTable[10] = "Double";
                _typeNameTable[11] = "Microsoft.UI.Xaml.Style";
                _typeNameTable[12] = "Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode";
                _typeNameTable[13] = "System.Collections.Generic.IList`1<Object>";
                _typeNameTable[14] = "Microsoft.UI.Xaml.Controls.AutoSuggestBox";
                _typeNameTable[15] = "Microsoft.UI.Xaml.UIElement";
                _typeNameTable[16] = "Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode";
                _typeNameTable[17] = "Microsoft.UI.Xaml.DataTemplate";
                _typeNameTable[18] = "Microsoft.UI.Xaml.Controls.StyleSelector";
                _typeNameTable[19] = "Microsoft.UI.Xaml.Controls.DataTemplateSelector";
                _typeNameTable[20] = "Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode";
                _typeNameTable[21] = "String";
                _typeNameTable[22] = "Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus";
                _typeNameTable[23] = "Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled";
                _typeNameTable[24] = "Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings";
                _typeNameTable[25] = "Microsoft.UI.Xaml.DependencyObject";
                _typeNameTable[26] = "Microsoft.UI.Xaml.Controls.NavigationViewItem";
                _typeNameTable[27] = "Microsoft.UI.Xaml.Controls.NavigationViewItemBase";
                _typeNameTable[28] = "Microsoft.UI.Xaml.Controls.IconElement";
                _typeNameTable[29] = "Microsoft.UI.Xaml.Controls.InfoBadge";
                _typeNameTable[30] = "Microsoft.UI.Xaml.Controls.Control";
                _typeNameTable[31] = "DormeNex.MainWindow";
                _typeNameTable[32] = "Microsoft.UI.Xaml.Window";
                _typeNameTable[33] = "DormeNex.Views.About.AboutPage";
                _typeNameTable[34] = "Microsoft.UI.Xaml.Controls.Page";
                _typeNameTable[35] = "Microsoft.UI.Xaml.Controls.UserControl";
                _typeNameTable[36] = "Microsoft.UI.Xaml.Controls.TabViewItem";
                _typeNameTable[37] = "Microsoft.UI.Xaml.Controls.ListViewItem";
                _typeNameTable[38] = "Microsoft.UI.Xaml.Controls.IconSource";
                _typeNameTable[39] = "Microsoft.UI.Xaml.Controls.TabViewItemTemplateSettings";
                _typeNameTable[40] = "Windows.UI.Color";
                _typeNameTable[41] = "Byte";
                _typeNameTable[42] = "Microsoft.UI.Xaml.Controls.ProgressBar";
                _typeNameTable[43] = "Microsoft.UI.Xaml.Controls.Primitives.RangeBase";
                _typeNameTable[44] = "Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings";
                _typeNameTable[45] = "SkiaSharp.Views.Windows.SKXamlCanvas";
                _typeNameTable[46] = "Microsoft.UI.Xaml.Controls.Canvas";
                _typeNameTable[47] = "Microsoft.UI.Xaml.Controls.Panel";
                _typeNameTable[48] = "SkiaSharp.SKSize";
                _typeNameTable[49] = "Microsoft.UI.Xaml.Controls.ProgressRing";
                _typeNameTable[50] = "Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings";
                _typeNameTable[51] = "Microsoft.UI.Xaml.Controls.ItemsRepeater";
                _typeNameTable[52] = "Microsoft.UI.Xaml.FrameworkElement";
                _typeNameTable[53] = "Microsoft.UI.Xaml.Controls.Layout";
                _typeNameTable[54] = "Microsoft.UI.Xaml.Media.Brush";
                _typeNameTable[55] = "Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider";
                _typeNameTable[56] = "Microsoft.UI.Xaml.Controls.ItemsSourceView";
                _typeNameTable[57] = "Microsoft.UI.Xaml.Controls.InfoBar";
                _typeNameTable[58] = "Microsoft.UI.Xaml.Controls.InfoBarSeverity";
                _typeNameTable[59] = "Microsoft.UI.Xaml.Controls.Primitives.ButtonBase";
                _typeNameTable[60] = "System.Windows.Input.ICommand";
                _typeNameTable[61] = "Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings";
                _typeNameTable[62] = "Microsoft.UI.Xaml.Controls.UniformGridLayout";
                _typeNameTable[63] = "Microsoft.UI.Xaml.Controls.VirtualizingLayout";
                _typeNameTable[64] = "Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification";
                _typeNameTable[65] = "Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch";
                _typeNameTable[66] = "Int32";
                _typeNameTable[67] = "Microsoft.UI.Xaml.Controls.Orientation";
                _typeNameTable[68] = "Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation";
                _typeNameTable[69] = "DormeNex.Views.Games.DanceTraining.DanceLevelSelectPage";
                _typeNameTable[70] = "Microsoft.UI.Xaml.Controls.WebView2";
                _typeNameTable[71] = "Microsoft.Web.WebView2.Core.CoreWebView2";
                _typeNameTable[72] = "System.Uri";
                _typeNameTable[73] = "DormeNex.Views.Games.HeadPilotStarship.StarshipPage";
                _typeNameTable[74] = "DormeNex.Views.Games.MarathonRunner.MarathonRunnerPage";
                _typeNameTable[75] = "DormeNex.Views.Games.MotionBall.MotionBallPage";
                _typeNameTable[76] = "DormeNex.Views.Games.MotionSkiing.SkiPage";
                _typeNameTable[77] = "DormeNex.Views.Games.Zodiac2048.Zodiac2048Page";
                _typeNameTable[78] = "DormeNex.Converters.TimeSpanFormatConverter";
                _typeNameTable[79] = "DormeNex.Converters.BoolToVisibilityConverter";
                _typeNameTable[80] = "DormeNex.Converters.PostureStateToColorConverter";
                _typeNameTable[81] = "DormeNex.Converters.AssetNameToImageSourceConverter";
                _typeNameTable[82] = "DormeNex.Views.Common.ResponsiveColumns";
                _typeNameTable[83] = "DormeNex.Views.Monitoring.CervicalMonitoringPage";
                _typeNameTable[84] = "DormeNex.Views.Monitoring.MonitoringViewModel";
                _typeNameTable[85] = "CommunityToolkit.Mvvm.ComponentModel.ObservableObject";
                _typeNameTable[86] = "DormeNex.Views.Monitoring.MonitoringPage";
                _typeNameTable[87] = "DormeNex.Views.Onboarding.OnboardingPage";
                _typeNameTable[88] = "DormeNex.Converters.DateTimeFormatConverter";
                _typeNameTable[89] = "DormeNex.Converters.PercentageFormatConverter";
                _typeNameTable[90] = "DormeNex.Views.Statistics.CervicalSessionDetailPage";
                _typeNameTable[91] = "System.DateTime";
                _typeNameTable[92] = "DormeNex.Converters.QualityBarHeightConverter";
                _typeNameTable[93] = "Microsoft.UI.Xaml.Controls.TabView";
                _typeNameTable[94] = "Microsoft.UI.Xaml.Controls.TabViewWidthMode";
                _typeNameTable[95] = "Microsoft.UI.Xaml.Controls.TabViewCloseButtonOverlayMode";
                _typeNameTable[96] = "DormeNex.Views.Statistics.StatisticsPage";
                _typeNameTable[97] = "DormeNex.Views.Statistics.StatisticsViewModel";
                _typeNameTable[98] = "DormeNex.Views.Common.ResponsiveCardLayout";
                _typeNameTable[99] = "Microsoft.UI.Xaml.Controls.NonVirtualizingLayout";
                _typeNameTable[100] = "Microsoft.UI.Xaml.Controls.StackLayout";
                _typeNameTable[101] = "DormeNex.Views.Training.TrainingPage";
                _typeNameTable[102] = "System.Collections.Generic.IReadOnlyList`1<DormeNex.Views.Training.TrainingFeatureViewModel>";
                _typeNameTable[103] = "Microsoft.UI.Xaml.Controls.TreeViewNode";
                _typeNameTable[104] = "System.Collections.Generic.IList`1<Microsoft.UI.Xaml.Controls.TreeViewNode>";

                _typeTable = new global::System.Type[105];

                _typeTable[0] = typeof(global::Microsoft.UI.Xaml.Controls.XamlControlsResources);
                _typeTable[1] = typeof(global::Microsoft.UI.Xaml.ResourceDictionary);
                _typeTable[2] = typeof(global::System.Object);
                _typeTable[3] = typeof(global::System.Boolean);
                _typeTable[4] = typeof(global::Microsoft.UI.Xaml.Controls.Button);
                _typeTable[5] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationView);
                _typeTable[6] = typeof(global::Microsoft.UI.Xaml.Controls.ContentControl);
                _typeTable[7] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible);
                _typeTable[8] = typeof(global::System.Enum);
                _typeTable[9] = typeof(global::System.ValueType);
                _typeTable[10] = typeof(global::System.Double);
                _typeTable[11] = typeof(global::Microsoft.UI.Xaml.Style);
                _typeTable[12] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode);
                _typeTable[13] = typeof(global::System.Collections.Generic.IList<object>);
                _typeTable[14] = typeof(global::Microsoft.UI.Xaml.Controls.AutoSuggestBox);
                _typeTable[15] = typeof(global::Microsoft.UI.Xaml.UIElement);
                _typeTable[16] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode);
                _typeTable[17] = typeof(global::Microsoft.UI.Xaml.DataTemplate);
                _typeTable[18] = typeof(global::Microsoft.UI.Xaml.Controls.StyleSelector);
                _typeTable[19] = typeof(global::Microsoft.UI.Xaml.Controls.DataTemplateSelector);
                _typeTable[20] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode);
                _typeTable[21] = typeof(global::System.String);
                _typeTable[22] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus);
                _typeTable[23] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled);
                _typeTable[24] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings);
                _typeTable[25] = typeof(global::Microsoft.UI.Xaml.DependencyObject);
                _typeTable[26] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewItem);
                _typeTable[27] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewItemBase);
                _typeTable[28] = typeof(global::Microsoft.UI.Xaml.Controls.IconElement);
                _typeTable[29] = typeof(global::Microsoft.UI.Xaml.Controls.InfoBadge);
                _typeTable[30] = typeof(global::Microsoft.UI.Xaml.Controls.Control);
                _typeTable[31] = typeof(global::DormeNex.MainWindow);
                _typeTable[32] = typeof(global::Microsoft.UI.Xaml.Window);
                _typeTable[33] = typeof(global::DormeNex.Views.About.AboutPage);
                _typeTable[34] = typeof(global::Microsoft.UI.Xaml.Controls.Page);
                _typeTable[35] = typeof(global::Microsoft.UI.Xaml.Controls.UserControl);
                _typeTable[36] = typeof(global::Microsoft.UI.Xaml.Controls.TabViewItem);
                _typeTable[37] = typeof(global::Microsoft.UI.Xaml.Controls.ListViewItem);
                _typeTable[38] = typeof(global::Microsoft.UI.Xaml.Controls.IconSource);
                _typeTable[39] = typeof(global::Microsoft.UI.Xaml.Controls.TabViewItemTemplateSettings);
                _typeTable[40] = typeof(global::Windows.UI.Color);
                _typeTable[41] = typeof(global::System.Byte);
                _typeTable[42] = typeof(global::Microsoft.UI.Xaml.Controls.ProgressBar);
                _typeTable[43] = typeof(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase);
                _typeTable[44] = typeof(global::Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings);
                _typeTable[45] = typeof(global::SkiaSharp.Views.Windows.SKXamlCanvas);
                _typeTable[46] = typeof(global::Microsoft.UI.Xaml.Controls.Canvas);
                _typeTable[47] = typeof(global::Microsoft.UI.Xaml.Controls.Panel);
                _typeTable[48] = typeof(global::SkiaSharp.SKSize);
                _typeTable[49] = typeof(global::Microsoft.UI.Xaml.Controls.ProgressRing);
                _typeTable[50] = typeof(global::Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings);
                _typeTable[51] = typeof(global::Microsoft.UI.Xaml.Controls.ItemsRepeater);
                _typeTable[52] = typeof(global::Microsoft.UI.Xaml.FrameworkElement);
                _typeTable[53] = typeof(global::Microsoft.UI.Xaml.Controls.Layout);
                _typeTable[54] = typeof(global::Microsoft.UI.Xaml.Media.Brush);
                _typeTable[55] = typeof(global::Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider);
                _typeTable[56] = typeof(global::Microsoft.UI.Xaml.Controls.ItemsSourceView);
                _typeTable[57] = typeof(global::Microsoft.UI.Xaml.Controls.InfoBar);
                _typeTable[58] = typeof(global::Microsoft.UI.Xaml.Controls.InfoBarSeverity);
                _typeTable[59] = typeof(global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase);
                _typeTable[60] = typeof(global::System.Windows.Input.ICommand);
                _typeTable[61] = typeof(global::Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings);
                _typeTable[62] = typeof(global::Microsoft.UI.Xaml.Controls.UniformGridLayout);
                _typeTable[63] = typeof(global::Microsoft.UI.Xaml.Controls.VirtualizingLayout);
                _typeTable[64] = typeof(global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification);
                _typeTable[65] = typeof(global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch);
                _typeTable[66] = typeof(global::System.Int32);
                _typeTable[67] = typeof(global::Microsoft.UI.Xaml.Controls.Orientation);
                _typeTable[68] = typeof(global::Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation);
                _typeTable[69] = typeof(global::DormeNex.Views.Games.DanceTraining.DanceLevelSelectPage);
                _typeTable[70] = typeof(global::Microsoft.UI.Xaml.Controls.WebView2);
                _typeTable[71] = typeof(global::Microsoft.Web.WebView2.Core.CoreWebView2);
                _typeTable[72] = typeof(global::System.Uri);
                _typeTable[73] = typeof(global::DormeNex.Views.Games.HeadPilotStarship.StarshipPage);
                _typeTable[74] = typeof(global::DormeNex.Views.Games.MarathonRunner.MarathonRunnerPage);
                _typeTable[75] = typeof(global::DormeNex.Views.Games.MotionBall.MotionBallPage);
                _typeTable[76] = typeof(global::DormeNex.Views.Games.MotionSkiing.SkiPage);
                _typeTable[77] = typeof(global::DormeNex.Views.Games.Zodiac2048.Zodiac2048Page);
                _typeTable[78] = typeof(global::DormeNex.Converters.TimeSpanFormatConverter);
                _typeTable[79] = typeof(global::DormeNex.Converters.BoolToVisibilityConverter);
                _typeTable[80] = typeof(global::DormeNex.Converters.PostureStateToColorConverter);
                _typeTable[81] = typeof(global::DormeNex.Converters.AssetNameToImageSourceConverter);
                _typeTable[82] = typeof(global::DormeNex.Views.Common.ResponsiveColumns);
                _typeTable[83] = typeof(global::DormeNex.Views.Monitoring.CervicalMonitoringPage);
                _typeTable[84] = typeof(global::DormeNex.Views.Monitoring.MonitoringViewModel);
                _typeTable[85] = typeof(global::CommunityToolkit.Mvvm.ComponentModel.ObservableObject);
                _typeTable[86] = typeof(global::DormeNex.Views.Monitoring.MonitoringPage);
                _typeTable[87] = typeof(global::DormeNex.Views.Onboarding.OnboardingPage);
                _typeTable[88] = typeof(global::DormeNex.Converters.DateTimeFormatConverter);
                _typeTable[89] = typeof(global::DormeNex.Converters.PercentageFormatConverter);
                _typeTable[90] = typeof(global::DormeNex.Views.Statistics.CervicalSessionDetailPage);
                _typeTable[91] = typeof(global::System.DateTime);
                _typeTable[92] = typeof(global::DormeNex.Converters.QualityBarHeightConverter);
                _typeTable[93] = typeof(global::Microsoft.UI.Xaml.Controls.TabView);
                _typeTable[94] = typeof(global::Microsoft.UI.Xaml.Controls.TabViewWidthMode);
                _typeTable[95] = typeof(global::Microsoft.UI.Xaml.Controls.TabViewCloseButtonOverlayMode);
                _typeTable[96] = typeof(global::DormeNex.Views.Statistics.StatisticsPage);
                _typeTable[97] = typeof(global::DormeNex.Views.Statistics.StatisticsViewModel);
                _typeTable[98] = typeof(global::DormeNex.Views.Common.ResponsiveCardLayout);
                _typeTable[99] = typeof(global::Microsoft.UI.Xaml.Controls.NonVirtualizingLayout);
                _typeTable[100] = typeof(global::Microsoft.UI.Xaml.Controls.StackLayout);
                _typeTable[101] = typeof(global::DormeNex.Views.Training.TrainingPage);
                _typeTable[102] = typeof(global::System.Collections.Generic.IReadOnlyList<global::DormeNex.Views.Training.TrainingFeatureViewModel>);
                _typeTable[103] = typeof(global::Microsoft.UI.Xaml.Controls.TreeViewNode);
                _typeTable[104] = typeof(global::System.Collections.Generic.IList<global::Microsoft.UI.Xaml.Controls.TreeViewNode>);
            }

            private global::System.Collections.Generic.List<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider> _otherProviders = null;

            private int LookupTypeIndexByName(string typeName)
            {
                if(_typeNameTable == null)
                {
                    InitTypeTables();
                }
                for (int i=0; i<_typeNameTable.Length; i++)
                {
                    if(string.CompareOrdinal(_typeNameTable[i], typeName) == 0)
                    {
                        return i;
                    }
                }
                return -1;
            }

            private int LookupTypeIndexByType(global::System.Type type)
            {
                if(_typeTable == null)
                {
                    InitTypeTables();
                }
                for (int i=0; i<_typeTable.Length; i++)
                {
                    if(type == _typeTable[i])
                    {
                        return i;
                    }
                }
                return -1;
            }

            private object Activate_0_XamlControlsResources() { return new global::Microsoft.UI.Xaml.Controls.XamlControlsResources(); }
            private object Activate_5_NavigationView() { return new global::Microsoft.UI.Xaml.Controls.NavigationView(); }
            private object Activate_24_NavigationViewTemplateSettings() { return new global::Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings(); }
            private object Activate_26_NavigationViewItem() { return new global::Microsoft.UI.Xaml.Controls.NavigationViewItem(); }
            private object Activate_29_InfoBadge() { return new global::Microsoft.UI.Xaml.Controls.InfoBadge(); }
            private object Activate_31_MainWindow() { return new global::DormeNex.MainWindow(); }
            private object Activate_33_AboutPage() { return new global::DormeNex.Views.About.AboutPage(); }
            private object Activate_36_TabViewItem() { return new global::Microsoft.UI.Xaml.Controls.TabViewItem(); }
            private object Activate_39_TabViewItemTemplateSettings() { return new global::Microsoft.UI.Xaml.Controls.TabViewItemTemplateSettings(); }
            private object Activate_42_ProgressBar() { return new global::Microsoft.UI.Xaml.Controls.ProgressBar(); }
            private object Activate_45_SKXamlCanvas() { return new global::SkiaSharp.Views.Windows.SKXamlCanvas(); }
            private object Activate_49_ProgressRing() { return new global::Microsoft.UI.Xaml.Controls.ProgressRing(); }
            private object Activate_51_ItemsRepeater() { return new global::Microsoft.UI.Xaml.Controls.ItemsRepeater(); }
            private object Activate_55_ItemCollectionTransitionProvider() { return new global::Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider(); }
            private object Activate_57_InfoBar() { return new global::Microsoft.UI.Xaml.Controls.InfoBar(); }
            private object Activate_61_InfoBarTemplateSettings() { return new global::Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings(); }
            private object Activate_62_UniformGridLayout() { return new global::Microsoft.UI.Xaml.Controls.UniformGridLayout(); }
            private object Activate_63_VirtualizingLayout() { return new global::Microsoft.UI.Xaml.Controls.VirtualizingLayout(); }
            private object Activate_69_DanceLevelSelectPage() { return new global::DormeNex.Views.Games.DanceTraining.DanceLevelSelectPage(); }
            private object Activate_70_WebView2() { return new global::Microsoft.UI.Xaml.Controls.WebView2(); }
            private object Activate_73_StarshipPage() { return new global::DormeNex.Views.Games.HeadPilotStarship.StarshipPage(); }
            private object Activate_74_MarathonRunnerPage() { return new global::DormeNex.Views.Games.MarathonRunner.MarathonRunnerPage(); }
            private object Activate_75_MotionBallPage() { return new global::DormeNex.Views.Games.MotionBall.MotionBallPage(); }
            private object Activate_76_SkiPage() { return new global::DormeNex.Views.Games.MotionSkiing.SkiPage(); }
            private object Activate_77_Zodiac2048Page() { return new global::DormeNex.Views.Games.Zodiac2048.Zodiac2048Page(); }
            private object Activate_78_TimeSpanFormatConverter() { return new global::DormeNex.Converters.TimeSpanFormatConverter(); }
            private object Activate_79_BoolToVisibilityConverter() { return new global::DormeNex.Converters.BoolToVisibilityConverter(); }
            private object Activate_80_PostureStateToColorConverter() { return new global::DormeNex.Converters.PostureStateToColorConverter(); }
            private object Activate_81_AssetNameToImageSourceConverter() { return new global::DormeNex.Converters.AssetNameToImageSourceConverter(); }
            private object Activate_83_CervicalMonitoringPage() { return new global::DormeNex.Views.Monitoring.CervicalMonitoringPage(); }
            private object Activate_86_MonitoringPage() { return new global::DormeNex.Views.Monitoring.MonitoringPage(); }
            private object Activate_87_OnboardingPage() { return new global::DormeNex.Views.Onboarding.OnboardingPage(); }
            private object Activate_88_DateTimeFormatConverter() { return new global::DormeNex.Converters.DateTimeFormatConverter(); }
            private object Activate_89_PercentageFormatConverter() { return new global::DormeNex.Converters.PercentageFormatConverter(); }
            private object Activate_90_CervicalSessionDetailPage() { return new global::DormeNex.Views.Statistics.CervicalSessionDetailPage(); }
            private object Activate_92_QualityBarHeightConverter() { return new global::DormeNex.Converters.QualityBarHeightConverter(); }
            private object Activate_93_TabView() { return new global::Microsoft.UI.Xaml.Controls.TabView(); }
            private object Activate_96_StatisticsPage() { return new global::DormeNex.Views.Statistics.StatisticsPage(); }
            private object Activate_98_ResponsiveCardLayout() { return new global::DormeNex.Views.Common.ResponsiveCardLayout(); }
            private object Activate_99_NonVirtualizingLayout() { return new global::Microsoft.UI.Xaml.Controls.NonVirtualizingLayout(); }
            private object Activate_100_StackLayout() { return new global::Microsoft.UI.Xaml.Controls.StackLayout(); }
            private object Activate_101_TrainingPage() { return new global::DormeNex.Views.Training.TrainingPage(); }
            private object Activate_103_TreeViewNode() { return new global::Microsoft.UI.Xaml.Controls.TreeViewNode(); }
            private void StaticInitializer_0_XamlControlsResources() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.XamlControlsResources).TypeHandle); }
            private void StaticInitializer_5_NavigationView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationView).TypeHandle); }
            private void StaticInitializer_7_NavigationViewBackButtonVisible() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible).TypeHandle); }
            private void StaticInitializer_8_Enum() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Enum).TypeHandle); }
            private void StaticInitializer_9_ValueType() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.ValueType).TypeHandle); }
            private void StaticInitializer_12_NavigationViewPaneDisplayMode() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode).TypeHandle); }
            private void StaticInitializer_13_IList() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.Generic.IList<object>).TypeHandle); }
            private void StaticInitializer_16_NavigationViewDisplayMode() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode).TypeHandle); }
            private void StaticInitializer_20_NavigationViewOverflowLabelMode() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode).TypeHandle); }
            private void StaticInitializer_22_NavigationViewSelectionFollowsFocus() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus).TypeHandle); }
            private void StaticInitializer_23_NavigationViewShoulderNavigationEnabled() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled).TypeHandle); }
            private void StaticInitializer_24_NavigationViewTemplateSettings() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings).TypeHandle); }
            private void StaticInitializer_26_NavigationViewItem() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewItem).TypeHandle); }
        }
    }
}
