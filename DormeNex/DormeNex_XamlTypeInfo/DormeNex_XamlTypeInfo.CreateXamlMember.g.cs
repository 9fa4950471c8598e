#pragma warning disable 1591
namespace DormeNex.DormeNex_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private global::Microsoft.UI.Xaml.Markup.IXamlMember CreateXamlMember(string longMemberName)
        {
            global::Microsoft.UI.Xaml.Markup.XamlMember xamlMember = default(global::Microsoft.UI.Xaml.Markup.XamlMember);
            switch (longMemberName)
            {
            // Property: Microsoft.UI.Xaml.Controls.XamlControlsResources.UseCompactResources
            case "Microsoft.UI.Xaml.Controls.XamlControlsResources.UseCompactResources":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_0_XamlControlsResources_UseCompactResources =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.XamlControlsResources");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "UseCompactResources", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_0_XamlControlsResources_UseCompactResources);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_0_XamlControlsResources_UseCompactResources);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.IsBackButtonVisible
            case "Microsoft.UI.Xaml.Controls.NavigationView.IsBackButtonVisible":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_1_NavigationView_IsBackButtonVisible =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsBackButtonVisible", "Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_1_NavigationView_IsBackButtonVisible);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_1_NavigationView_IsBackButtonVisible);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.IsSettingsVisible
            case "Microsoft.UI.Xaml.Controls.NavigationView.IsSettingsVisible":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_2_NavigationView_IsSettingsVisible =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsSettingsVisible", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_2_NavigationView_IsSettingsVisible);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_2_NavigationView_IsSettingsVisible);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.OpenPaneLength
            case "Microsoft.UI.Xaml.Controls.NavigationView.OpenPaneLength":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_3_NavigationView_OpenPaneLength =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "OpenPaneLength", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_3_NavigationView_OpenPaneLength);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_3_NavigationView_OpenPaneLength);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.CompactPaneLength
            case "Microsoft.UI.Xaml.Controls.NavigationView.CompactPaneLength":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_4_NavigationView_CompactPaneLength =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CompactPaneLength", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_4_NavigationView_CompactPaneLength);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_4_NavigationView_CompactPaneLength);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.IsPaneToggleButtonVisible
            case "Microsoft.UI.Xaml.Controls.NavigationView.IsPaneToggleButtonVisible":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_5_NavigationView_IsPaneToggleButtonVisible =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsPaneToggleButtonVisible", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_5_NavigationView_IsPaneToggleButtonVisible);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_5_NavigationView_IsPaneToggleButtonVisible);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.PaneToggleButtonStyle
            case "Microsoft.UI.Xaml.Controls.NavigationView.PaneToggleButtonStyle":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_6_NavigationView_PaneToggleButtonStyle =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "PaneToggleButtonStyle", "Microsoft.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_6_NavigationView_PaneToggleButtonStyle);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_6_NavigationView_PaneToggleButtonStyle);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.PaneDisplayMode
            case "Microsoft.UI.Xaml.Controls.NavigationView.PaneDisplayMode":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_7_NavigationView_PaneDisplayMode =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "PaneDisplayMode", "Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_7_NavigationView_PaneDisplayMode);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_7_NavigationView_PaneDisplayMode);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.MenuItems
            case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItems":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_8_NavigationView_MenuItems =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MenuItems", "System.Collections.Generic.IList`1<Object>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_8_NavigationView_MenuItems);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.AlwaysShowHeader
            case "Microsoft.UI.Xaml.Controls.NavigationView.AlwaysShowHeader":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_9_NavigationView_AlwaysShowHeader =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "AlwaysShowHeader", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_9_NavigationView_AlwaysShowHeader);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_9_NavigationView_AlwaysShowHeader);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.AutoSuggestBox
            case "Microsoft.UI.Xaml.Controls.NavigationView.AutoSuggestBox":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_10_NavigationView_AutoSuggestBox =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "AutoSuggestBox", "Microsoft.UI.Xaml.Controls.AutoSuggestBox");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_10_NavigationView_AutoSuggestBox);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_10_NavigationView_AutoSuggestBox);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.CompactModeThresholdWidth
            case "Microsoft.UI.Xaml.Controls.NavigationView.CompactModeThresholdWidth":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_11_NavigationView_CompactModeThresholdWidth =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CompactModeThresholdWidth", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_11_NavigationView_CompactModeThresholdWidth);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_11_NavigationView_CompactModeThresholdWidth);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.ContentOverlay
            case "Microsoft.UI.Xaml.Controls.NavigationView.ContentOverlay":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_12_NavigationView_ContentOverlay =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ContentOverlay", "Microsoft.UI.Xaml.UIElement");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_12_NavigationView_ContentOverlay);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_12_NavigationView_ContentOverlay);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.DisplayMode
            case "Microsoft.UI.Xaml.Controls.NavigationView.DisplayMode":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_13_NavigationView_DisplayMode =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DisplayMode", "Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_13_NavigationView_DisplayMode);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.ExpandedModeThresholdWidth
            case "Microsoft.UI.Xaml.Controls.NavigationView.ExpandedModeThresholdWidth":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_14_NavigationView_ExpandedModeThresholdWidth =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ExpandedModeThresholdWidth", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_14_NavigationView_ExpandedModeThresholdWidth);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_14_NavigationView_ExpandedModeThresholdWidth);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.FooterMenuItems
            case "Microsoft.UI.Xaml.Controls.NavigationView.FooterMenuItems":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_15_NavigationView_FooterMenuItems =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "FooterMenuItems", "System.Collections.Generic.IList`1<Object>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_15_NavigationView_FooterMenuItems);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.FooterMenuItemsSource
            case "Microsoft.UI.Xaml.Controls.NavigationView.FooterMenuItemsSource":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_16_NavigationView_FooterMenuItemsSource =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "FooterMenuItemsSource", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_16_NavigationView_FooterMenuItemsSource);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_16_NavigationView_FooterMenuItemsSource);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.Header
            case "Microsoft.UI.Xaml.Controls.NavigationView.Header":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_17_NavigationView_Header =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Header", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_17_NavigationView_Header);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_17_NavigationView_Header);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.HeaderTemplate
            case "Microsoft.UI.Xaml.Controls.NavigationView.HeaderTemplate":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_18_NavigationView_HeaderTemplate =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "HeaderTemplate", "Microsoft.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_18_NavigationView_HeaderTemplate);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_18_NavigationView_HeaderTemplate);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.IsBackEnabled
            case "Microsoft.UI.Xaml.Controls.NavigationView.IsBackEnabled":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_19_NavigationView_IsBackEnabled =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsBackEnabled", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_19_NavigationView_IsBackEnabled);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_19_NavigationView_IsBackEnabled);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.IsPaneOpen
            case "Microsoft.UI.Xaml.Controls.NavigationView.IsPaneOpen":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_20_NavigationView_IsPaneOpen =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsPaneOpen", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_20_NavigationView_IsPaneOpen);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_20_NavigationView_IsPaneOpen);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.IsPaneVisible
            case "Microsoft.UI.Xaml.Controls.NavigationView.IsPaneVisible":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_21_NavigationView_IsPaneVisible =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsPaneVisible", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_21_NavigationView_IsPaneVisible);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_21_NavigationView_IsPaneVisible);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.IsTitleBarAutoPaddingEnabled
            case "Microsoft.UI.Xaml.Controls.NavigationView.IsTitleBarAutoPaddingEnabled":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_22_NavigationView_IsTitleBarAutoPaddingEnabled =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsTitleBarAutoPaddingEnabled", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_22_NavigationView_IsTitleBarAutoPaddingEnabled);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_22_NavigationView_IsTitleBarAutoPaddingEnabled);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.MenuItemContainerStyle
            case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItemContainerStyle":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_23_NavigationView_MenuItemContainerStyle =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MenuItemContainerStyle", "Microsoft.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_23_NavigationView_MenuItemContainerStyle);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_23_NavigationView_MenuItemContainerStyle);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.MenuItemContainerStyleSelector
            case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItemContainerStyleSelector":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_24_NavigationView_MenuItemContainerStyleSelector =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MenuItemContainerStyleSelector", "Microsoft.UI.Xaml.Controls.StyleSelector");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_24_NavigationView_MenuItemContainerStyleSelector);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_24_NavigationView_MenuItemContainerStyleSelector);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.MenuItemTemplate
            case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItemTemplate":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_25_NavigationView_MenuItemTemplate =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MenuItemTemplate", "Microsoft.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_25_NavigationView_MenuItemTemplate);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_25_NavigationView_MenuItemTemplate);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.MenuItemTemplateSelector
            case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItemTemplateSelector":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_26_NavigationView_MenuItemTemplateSelector =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MenuItemTemplateSelector", "Microsoft.UI.Xaml.Controls.DataTemplateSelector");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_26_NavigationView_MenuItemTemplateSelector);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_26_NavigationView_MenuItemTemplateSelector);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.MenuItemsSource
            case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItemsSource":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_27_NavigationView_MenuItemsSource =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MenuItemsSource", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_27_NavigationView_MenuItemsSource);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_27_NavigationView_MenuItemsSource);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.OverflowLabelMode
            case "Microsoft.UI.Xaml.Controls.NavigationView.OverflowLabelMode":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_28_NavigationView_OverflowLabelMode =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "OverflowLabelMode", "Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_28_NavigationView_OverflowLabelMode);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_28_NavigationView_OverflowLabelMode);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.PaneCustomContent
            case "Microsoft.UI.Xaml.Controls.NavigationView.PaneCustomContent":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_29_NavigationView_PaneCustomContent =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "PaneCustomContent", "Microsoft.UI.Xaml.UIElement");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_29_NavigationView_PaneCustomContent);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_29_NavigationView_PaneCustomContent);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.PaneFooter
            case "Microsoft.UI.Xaml.Controls.NavigationView.PaneFooter":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_30_NavigationView_PaneFooter =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "PaneFooter", "Microsoft.UI.Xaml.UIElement");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_30_NavigationView_PaneFooter);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_30_NavigationView_PaneFooter);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.PaneHeader
            case "Microsoft.UI.Xaml.Controls.NavigationView.PaneHeader":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_31_NavigationView_PaneHeader =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "PaneHeader", "Microsoft.UI.Xaml.UIElement");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_31_NavigationView_PaneHeader);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_31_NavigationView_PaneHeader);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.PaneTitle
            case "Microsoft.UI.Xaml.Controls.NavigationView.PaneTitle":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_32_NavigationView_PaneTitle =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "PaneTitle", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_32_NavigationView_PaneTitle);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_32_NavigationView_PaneTitle);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.SelectedItem
            case "Microsoft.UI.Xaml.Controls.NavigationView.SelectedItem":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_33_NavigationView_SelectedItem =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "SelectedItem", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_33_NavigationView_SelectedItem);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_33_NavigationView_SelectedItem);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.SelectionFollowsFocus
            case "Microsoft.UI.Xaml.Controls.NavigationView.SelectionFollowsFocus":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_34_NavigationView_SelectionFollowsFocus =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "SelectionFollowsFocus", "Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_34_NavigationView_SelectionFollowsFocus);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_34_NavigationView_SelectionFollowsFocus);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.SettingsItem
            case "Microsoft.UI.Xaml.Controls.NavigationView.SettingsItem":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_35_NavigationView_SettingsItem =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "SettingsItem", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_35_NavigationView_SettingsItem);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.ShoulderNavigationEnabled
            case "Microsoft.UI.Xaml.Controls.NavigationView.ShoulderNavigationEnabled":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_36_NavigationView_ShoulderNavigationEnabled =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ShoulderNavigationEnabled", "Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_36_NavigationView_ShoulderNavigationEnabled);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_36_NavigationView_ShoulderNavigationEnabled);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationView.TemplateSettings
            case "Microsoft.UI.Xaml.Controls.NavigationView.TemplateSettings":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_37_NavigationView_TemplateSettings =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TemplateSettings", "Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_37_NavigationView_TemplateSettings);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationViewItem.CompactPaneLength
            case "Microsoft.UI.Xaml.Controls.NavigationViewItem.CompactPaneLength":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_38_NavigationViewItem_CompactPaneLength =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CompactPaneLength", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_38_NavigationViewItem_CompactPaneLength);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationViewItem.HasUnrealizedChildren
            case "Microsoft.UI.Xaml.Controls.NavigationViewItem.HasUnrealizedChildren":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_39_NavigationViewItem_HasUnrealizedChildren =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "HasUnrealizedChildren", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_39_NavigationViewItem_HasUnrealizedChildren);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_39_NavigationViewItem_HasUnrealizedChildren);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationViewItem.Icon
            case "Microsoft.UI.Xaml.Controls.NavigationViewItem.Icon":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_40_NavigationViewItem_Icon =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Icon", "Microsoft.UI.Xaml.Controls.IconElement");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_40_NavigationViewItem_Icon);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_40_NavigationViewItem_Icon);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationViewItem.InfoBadge
            case "Microsoft.UI.Xaml.Controls.NavigationViewItem.InfoBadge":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_41_NavigationViewItem_InfoBadge =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "InfoBadge", "Microsoft.UI.Xaml.Controls.InfoBadge");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_41_NavigationViewItem_InfoBadge);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_41_NavigationViewItem_InfoBadge);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationViewItem.IsChildSelected
            case "Microsoft.UI.Xaml.Controls.NavigationViewItem.IsChildSelected":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_42_NavigationViewItem_IsChildSelected =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsChildSelected", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_42_NavigationViewItem_IsChildSelected);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_42_NavigationViewItem_IsChildSelected);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationViewItem.IsExpanded
            case "Microsoft.UI.Xaml.Controls.NavigationViewItem.IsExpanded":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_43_NavigationViewItem_IsExpanded =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsExpanded", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_43_NavigationViewItem_IsExpanded);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_43_NavigationViewItem_IsExpanded);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationViewItem.MenuItems
            case "Microsoft.UI.Xaml.Controls.NavigationViewItem.MenuItems":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_44_NavigationViewItem_MenuItems =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MenuItems", "System.Collections.Generic.IList`1<Object>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_44_NavigationViewItem_MenuItems);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationViewItem.MenuItemsSource
            case "Microsoft.UI.Xaml.Controls.NavigationViewItem.MenuItemsSource":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_45_NavigationViewItem_MenuItemsSource =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MenuItemsSource", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_45_NavigationViewItem_MenuItemsSource);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_45_NavigationViewItem_MenuItemsSource);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationViewItem.SelectsOnInvoked
            case "Microsoft.UI.Xaml.Controls.NavigationViewItem.SelectsOnInvoked":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_46_NavigationViewItem_SelectsOnInvoked =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "SelectsOnInvoked", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_46_NavigationViewItem_SelectsOnInvoked);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_46_NavigationViewItem_SelectsOnInvoked);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.NavigationViewItemBase.IsSelected
            case "Microsoft.UI.Xaml.Controls.NavigationViewItemBase.IsSelected":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_47_NavigationViewItemBase_IsSelected =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItemBase");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsSelected", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_47_NavigationViewItemBase_IsSelected);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_47_NavigationViewItemBase_IsSelected);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.TabViewItem.IsClosable
            case "Microsoft.UI.Xaml.Controls.TabViewItem.IsClosable":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_48_TabViewItem_IsClosable =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TabViewItem");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsClosable", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_48_TabViewItem_IsClosable);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_48_TabViewItem_IsClosable);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.TabViewItem.Header
            case "Microsoft.UI.Xaml.Controls.TabViewItem.Header":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_49_TabViewItem_Header =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TabViewItem");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Header", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_49_TabViewItem_Header);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_49_TabViewItem_Header);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.TabViewItem.HeaderTemplate
            case "Microsoft.UI.Xaml.Controls.TabViewItem.HeaderTemplate":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_50_TabViewItem_HeaderTemplate =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TabViewItem");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "HeaderTemplate", "Microsoft.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_50_TabViewItem_HeaderTemplate);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_50_TabViewItem_HeaderTemplate);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.TabViewItem.IconSource
            case "Microsoft.UI.Xaml.Controls.TabViewItem.IconSource":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_51_TabViewItem_IconSource =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TabViewItem");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IconSource", "Microsoft.UI.Xaml.Controls.IconSource");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_51_TabViewItem_IconSource);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_51_TabViewItem_IconSource);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.TabViewItem.TabViewTemplateSettings
            case "Microsoft.UI.Xaml.Controls.TabViewItem.TabViewTemplateSettings":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_52_TabViewItem_TabViewTemplateSettings =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TabViewItem");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TabViewTemplateSettings", "Microsoft.UI.Xaml.Controls.TabViewItemTemplateSettings");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_52_TabViewItem_TabViewTemplateSettings);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: Windows.UI.Color.A
            case "Windows.UI.Color.A":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_53_Color_A =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Windows.UI.Color");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "A", "Byte");
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_53_Color_A);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_53_Color_A);
                break;  
            // Property: Windows.UI.Color.R
            case "Windows.UI.Color.R":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_54_Color_R =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Windows.UI.Color");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "R", "Byte");
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_54_Color_R);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_54_Color_R);
                break;  
            // Property: Windows.UI.Color.G
            case "Windows.UI.Color.G":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_55_Color_G =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Windows.UI.Color");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "G", "Byte");
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_55_Color_G);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_55_Color_G);
                break;  
            // Property: Windows.UI.Color.B
            case "Windows.UI.Color.B":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_56_Color_B =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Windows.UI.Color");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "B", "Byte");
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_56_Color_B);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_56_Color_B);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.ProgressBar.IsIndeterminate
            case "Microsoft.UI.Xaml.Controls.ProgressBar.IsIndeterminate":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_57_ProgressBar_IsIndeterminate =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressBar");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsIndeterminate", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_57_ProgressBar_IsIndeterminate);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_57_ProgressBar_IsIndeterminate);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.ProgressBar.ShowError
            case "Microsoft.UI.Xaml.Controls.ProgressBar.ShowError":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_58_ProgressBar_ShowError =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressBar");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ShowError", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_58_ProgressBar_ShowError);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_58_ProgressBar_ShowError);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.ProgressBar.ShowPaused
            case "Microsoft.UI.Xaml.Controls.ProgressBar.ShowPaused":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_59_ProgressBar_ShowPaused =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressBar");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ShowPaused", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_59_ProgressBar_ShowPaused);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_59_ProgressBar_ShowPaused);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.ProgressBar.TemplateSettings
            case "Microsoft.UI.Xaml.Controls.ProgressBar.TemplateSettings":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_60_ProgressBar_TemplateSettings =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressBar");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TemplateSettings", "Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings");
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_60_ProgressBar_TemplateSettings);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: SkiaSharp.Views.Windows.SKXamlCanvas.CanvasSize
            case "SkiaSharp.Views.Windows.SKXamlCanvas.CanvasSize":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_61_SKXamlCanvas_CanvasSize =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("SkiaSharp.Views.Windows.SKXamlCanvas");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CanvasSize", "SkiaSharp.SKSize");
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_61_SKXamlCanvas_CanvasSize);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: SkiaSharp.Views.Windows.SKXamlCanvas.IgnorePixelScaling
            case "SkiaSharp.Views.Windows.SKXamlCanvas.IgnorePixelScaling":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_62_SKXamlCanvas_IgnorePixelScaling =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("SkiaSharp.Views.Windows.SKXamlCanvas");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IgnorePixelScaling", "Boolean");
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_62_SKXamlCanvas_IgnorePixelScaling);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_62_SKXamlCanvas_IgnorePixelScaling);
                break;  
            // Property: SkiaSharp.Views.Windows.SKXamlCanvas.Dpi
            case "SkiaSharp.Views.Windows.SKXamlCanvas.Dpi":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_63_SKXamlCanvas_Dpi =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("SkiaSharp.Views.Windows.SKXamlCanvas");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Dpi", "Double");
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_63_SKXamlCanvas_Dpi);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: Microsoft.UI.Xaml.Controls.ProgressRing.IsActive
            case "Microsoft.UI.Xaml.Controls.ProgressRing.IsActive":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_64_ProgressRing_IsActive =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsActive", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_64_ProgressRing_IsActive);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_64_ProgressRing_IsActive);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.ProgressRing.IsIndeterminate
            case "Microsoft.UI.Xaml.Controls.ProgressRing.IsIndeterminate":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_65_ProgressRing_IsIndeterminate =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsIndeterminate", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_65_ProgressRing_IsIndeterminate);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_65_ProgressRing_IsIndeterminate);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.ProgressRing.Maximum
            case "Microsoft.UI.Xaml.Controls.ProgressRing.Maximum":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_66_ProgressRing_Maximum =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Maximum", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_66_ProgressRing_Maximum);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_66_ProgressRing_Maximum);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.ProgressRing.Minimum
            case "Microsoft.UI.Xaml.Controls.ProgressRing.Minimum":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_67_ProgressRing_Minimum =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Minimum", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_67_ProgressRing_Minimum);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_67_ProgressRing_Minimum);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.ProgressRing.TemplateSettings
            case "Microsoft.UI.Xaml.Controls.ProgressRing.TemplateSettings":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_68_ProgressRing_TemplateSettings =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TemplateSettings", "Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings");
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_68_ProgressRing_TemplateSettings);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: Microsoft.UI.Xaml.Controls.ProgressRing.Value
            case "Microsoft.UI.Xaml.Controls.ProgressRing.Value":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_69_ProgressRing_Value =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Value", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_69_ProgressRing_Value);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_69_ProgressRing_Value);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemTemplate
            case "Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemTemplate":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_70_ItemsRepeater_ItemTemplate =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ItemTemplate", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_70_ItemsRepeater_ItemTemplate);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_70_ItemsRepeater_ItemTemplate);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.ItemsRepeater.Layout
            case "Microsoft.UI.Xaml.Controls.ItemsRepeater.Layout":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_71_ItemsRepeater_Layout =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Layout", "Microsoft.UI.Xaml.Controls.Layout");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_71_ItemsRepeater_Layout);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_71_ItemsRepeater_Layout);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.ItemsRepeater.Background
            case "Microsoft.UI.Xaml.Controls.ItemsRepeater.Background":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_72_ItemsRepeater_Background =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Background", "Microsoft.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_72_ItemsRepeater_Background);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_72_ItemsRepeater_Background);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.ItemsRepeater.HorizontalCacheLength
            case "Microsoft.UI.Xaml.Controls.ItemsRepeater.HorizontalCacheLength":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_73_ItemsRepeater_HorizontalCacheLength =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "HorizontalCacheLength", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_73_ItemsRepeater_HorizontalCacheLength);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_73_ItemsRepeater_HorizontalCacheLength);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemTransitionProvider
            case "Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemTransitionProvider":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_74_ItemsRepeater_ItemTransitionProvider =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ItemTransitionProvider", "Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_74_ItemsRepeater_ItemTransitionProvider);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_74_ItemsRepeater_ItemTransitionProvider);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemsSource
            case "Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemsSource":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_75_ItemsRepeater_ItemsSource =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ItemsSource", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_75_ItemsRepeater_ItemsSource);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_75_ItemsRepeater_ItemsSource);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemsSourceView
            case "Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemsSourceView":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_76_ItemsRepeater_ItemsSourceView =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ItemsSourceView", "Microsoft.UI.Xaml.Controls.ItemsSourceView");
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_76_ItemsRepeater_ItemsSourceView);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: Microsoft.UI.Xaml.Controls.ItemsRepeater.VerticalCacheLength
            case "Microsoft.UI.Xaml.Controls.ItemsRepeater.VerticalCacheLength":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_77_ItemsRepeater_VerticalCacheLength =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "VerticalCacheLength", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_77_ItemsRepeater_VerticalCacheLength);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_77_ItemsRepeater_VerticalCacheLength);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.InfoBar.Content
            case "Microsoft.UI.Xaml.Controls.InfoBar.Content":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_78_InfoBar_Content =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Content", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_78_InfoBar_Content);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_78_InfoBar_Content);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.InfoBar.IsOpen
            case "Microsoft.UI.Xaml.Controls.InfoBar.IsOpen":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_79_InfoBar_IsOpen =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsOpen", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_79_InfoBar_IsOpen);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_79_InfoBar_IsOpen);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.InfoBar.IsClosable
            case "Microsoft.UI.Xaml.Controls.InfoBar.IsClosable":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_80_InfoBar_IsClosable =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsClosable", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_80_InfoBar_IsClosable);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_80_InfoBar_IsClosable);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.InfoBar.Severity
            case "Microsoft.UI.Xaml.Controls.InfoBar.Severity":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_81_InfoBar_Severity =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Severity", "Microsoft.UI.Xaml.Controls.InfoBarSeverity");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_81_InfoBar_Severity);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_81_InfoBar_Severity);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.InfoBar.ActionButton
            case "Microsoft.UI.Xaml.Controls.InfoBar.ActionButton":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_82_InfoBar_ActionButton =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ActionButton", "Microsoft.UI.Xaml.Controls.Primitives.ButtonBase");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_82_InfoBar_ActionButton);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_82_InfoBar_ActionButton);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.InfoBar.CloseButtonCommand
            case "Microsoft.UI.Xaml.Controls.InfoBar.CloseButtonCommand":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_83_InfoBar_CloseButtonCommand =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CloseButtonCommand", "System.Windows.Input.ICommand");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_83_InfoBar_CloseButtonCommand);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_83_InfoBar_CloseButtonCommand);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.InfoBar.CloseButtonCommandParameter
            case "Microsoft.UI.Xaml.Controls.InfoBar.CloseButtonCommandParameter":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_84_InfoBar_CloseButtonCommandParameter =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CloseButtonCommandParameter", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_84_InfoBar_CloseButtonCommandParameter);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_84_InfoBar_CloseButtonCommandParameter);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.InfoBar.CloseButtonStyle
            case "Microsoft.UI.Xaml.Controls.InfoBar.CloseButtonStyle":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_85_InfoBar_CloseButtonStyle =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CloseButtonStyle", "Microsoft.UI.Xaml.Style");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_85_InfoBar_CloseButtonStyle);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_85_InfoBar_CloseButtonStyle);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.InfoBar.ContentTemplate
            case "Microsoft.UI.Xaml.Controls.InfoBar.ContentTemplate":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_86_InfoBar_ContentTemplate =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ContentTemplate", "Microsoft.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_86_InfoBar_ContentTemplate);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_86_InfoBar_ContentTemplate);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.InfoBar.IconSource
            case "Microsoft.UI.Xaml.Controls.InfoBar.IconSource":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_87_InfoBar_IconSource =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IconSource", "Microsoft.UI.Xaml.Controls.IconSource");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_87_InfoBar_IconSource);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_87_InfoBar_IconSource);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.InfoBar.IsIconVisible
            case "Microsoft.UI.Xaml.Controls.InfoBar.IsIconVisible":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_88_InfoBar_IsIconVisible =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsIconVisible", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_88_InfoBar_IsIconVisible);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_88_InfoBar_IsIconVisible);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.InfoBar.Message
            case "Microsoft.UI.Xaml.Controls.InfoBar.Message":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_89_InfoBar_Message =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Message", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_89_InfoBar_Message);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_89_InfoBar_Message);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.InfoBar.TemplateSettings
            case "Microsoft.UI.Xaml.Controls.InfoBar.TemplateSettings":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_90_InfoBar_TemplateSettings =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TemplateSettings", "Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_90_InfoBar_TemplateSettings);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: Microsoft.UI.Xaml.Controls.InfoBar.Title
            case "Microsoft.UI.Xaml.Controls.InfoBar.Title":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_91_InfoBar_Title =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Title", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_91_InfoBar_Title);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_91_InfoBar_Title);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.UniformGridLayout.MinItemWidth
            case "Microsoft.UI.Xaml.Controls.UniformGridLayout.MinItemWidth":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_92_UniformGridLayout_MinItemWidth =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UniformGridLayout");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MinItemWidth", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_92_UniformGridLayout_MinItemWidth);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_92_UniformGridLayout_MinItemWidth);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.UniformGridLayout.MinItemHeight
            case "Microsoft.UI.Xaml.Controls.UniformGridLayout.MinItemHeight":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_93_UniformGridLayout_MinItemHeight =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UniformGridLayout");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MinItemHeight", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_93_UniformGridLayout_MinItemHeight);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_93_UniformGridLayout_MinItemHeight);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.UniformGridLayout.MinColumnSpacing
            case "Microsoft.UI.Xaml.Controls.UniformGridLayout.MinColumnSpacing":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_94_UniformGridLayout_MinColumnSpacing =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UniformGridLayout");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MinColumnSpacing", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_94_UniformGridLayout_MinColumnSpacing);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_94_UniformGridLayout_MinColumnSpacing);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.UniformGridLayout.MinRowSpacing
            case "Microsoft.UI.Xaml.Controls.UniformGridLayout.MinRowSpacing":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_95_UniformGridLayout_MinRowSpacing =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UniformGridLayout");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MinRowSpacing", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_95_UniformGridLayout_MinRowSpacing);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_95_UniformGridLayout_MinRowSpacing);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.UniformGridLayout.ItemsJustification
            case "Microsoft.UI.Xaml.Controls.UniformGridLayout.ItemsJustification":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_96_UniformGridLayout_ItemsJustification =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UniformGridLayout");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ItemsJustification", "Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_96_UniformGridLayout_ItemsJustification);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_96_UniformGridLayout_ItemsJustification);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.UniformGridLayout.ItemsStretch
            case "Microsoft.UI.Xaml.Controls.UniformGridLayout.ItemsStretch":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_97_UniformGridLayout_ItemsStretch =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UniformGridLayout");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ItemsStretch", "Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_97_UniformGridLayout_ItemsStretch);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_97_UniformGridLayout_ItemsStretch);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.UniformGridLayout.MaximumRowsOrColumns
            case "Microsoft.UI.Xaml.Controls.UniformGridLayout.MaximumRowsOrColumns":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_98_UniformGridLayout_MaximumRowsOrColumns =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UniformGridLayout");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MaximumRowsOrColumns", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_98_UniformGridLayout_MaximumRowsOrColumns);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_98_UniformGridLayout_MaximumRowsOrColumns);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.UniformGridLayout.Orientation
            case "Microsoft.UI.Xaml.Controls.UniformGridLayout.Orientation":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_99_UniformGridLayout_Orientation =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UniformGridLayout");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Orientation", "Microsoft.UI.Xaml.Controls.Orientation");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_99_UniformGridLayout_Orientation);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_99_UniformGridLayout_Orientation);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.Layout.IndexBasedLayoutOrientation
            case "Microsoft.UI.Xaml.Controls.Layout.IndexBasedLayoutOrientation":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_100_Layout_IndexBasedLayoutOrientation =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Layout");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IndexBasedLayoutOrientation", "Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation");
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_100_Layout_IndexBasedLayoutOrientation);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: Microsoft.UI.Xaml.Controls.WebView2.DefaultBackgroundColor
            case "Microsoft.UI.Xaml.Controls.WebView2.DefaultBackgroundColor":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_101_WebView2_DefaultBackgroundColor =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.WebView2");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DefaultBackgroundColor", "Windows.UI.Color");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_101_WebView2_DefaultBackgroundColor);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_101_WebView2_DefaultBackgroundColor);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.WebView2.CanGoBack
            case "Microsoft.UI.Xaml.Controls.WebView2.CanGoBack":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_102_WebView2_CanGoBack =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.WebView2");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CanGoBack", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_102_WebView2_CanGoBack);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_102_WebView2_CanGoBack);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.WebView2.CanGoForward
            case "Microsoft.UI.Xaml.Controls.WebView2.CanGoForward":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_103_WebView2_CanGoForward =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.WebView2");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CanGoForward", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_103_WebView2_CanGoForward);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_103_WebView2_CanGoForward);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.WebView2.CoreWebView2
            case "Microsoft.UI.Xaml.Controls.WebView2.CoreWebView2":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_104_WebView2_CoreWebView2 =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.WebView2");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CoreWebView2", "Microsoft.Web.WebView2.Core.CoreWebView2");
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_104_WebView2_CoreWebView2);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: Microsoft.UI.Xaml.Controls.WebView2.Source
            case "Microsoft.UI.Xaml.Controls.WebView2.Source":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_105_WebView2_Source =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.WebView2");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Source", "System.Uri");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_105_WebView2_Source);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_105_WebView2_Source);
                break;  
            // Property: DormeNex.Views.Common.ResponsiveColumns.MinColumnWidth
            case "DormeNex.Views.Common.ResponsiveColumns.MinColumnWidth":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_106_ResponsiveColumns_MinColumnWidth =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("DormeNex.Views.Common.ResponsiveColumns");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MinColumnWidth", "Double");
                xamlMember.SetTargetTypeName("Microsoft.UI.Xaml.DependencyObject");
                xamlMember.SetIsAttachable();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_106_ResponsiveColumns_MinColumnWidth);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_106_ResponsiveColumns_MinColumnWidth);
                break;  
            // Property: DormeNex.Views.Monitoring.CervicalMonitoringPage.ViewModel
            case "DormeNex.Views.Monitoring.CervicalMonitoringPage.ViewModel":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_107_CervicalMonitoringPage_ViewModel =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("DormeNex.Views.Monitoring.CervicalMonitoringPage");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ViewModel", "DormeNex.Views.Monitoring.MonitoringViewModel");
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_107_CervicalMonitoringPage_ViewModel);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: DormeNex.Views.Statistics.CervicalSessionDetailPage.SessionTimestamp
            case "DormeNex.Views.Statistics.CervicalSessionDetailPage.SessionTimestamp":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_108_CervicalSessionDetailPage_SessionTimestamp =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("DormeNex.Views.Statistics.CervicalSessionDetailPage");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "SessionTimestamp", "System.DateTime");
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_108_CervicalSessionDetailPage_SessionTimestamp);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: DormeNex.Views.Statistics.CervicalSessionDetailPage.SessionDuration
            case "DormeNex.Views.Statistics.CervicalSessionDetailPage.SessionDuration":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_109_CervicalSessionDetailPage_SessionDuration =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("DormeNex.Views.Statistics.CervicalSessionDetailPage");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "SessionDuration", "Double");
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_109_CervicalSessionDetailPage_SessionDuration);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: DormeNex.Views.Statistics.CervicalSessionDetailPage.QualityScore
            case "DormeNex.Views.Statistics.CervicalSessionDetailPage.QualityScore":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_110_CervicalSessionDetailPage_QualityScore =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("DormeNex.Views.Statistics.CervicalSessionDetailPage");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "QualityScore", "Double");
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_110_CervicalSessionDetailPage_QualityScore);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: DormeNex.Views.Statistics.CervicalSessionDetailPage.GoodPostureDuration
            case "DormeNex.Views.Statistics.CervicalSessionDetailPage.GoodPostureDuration":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_111_CervicalSessionDetailPage_GoodPostureDuration =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("DormeNex.Views.Statistics.CervicalSessionDetailPage");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "GoodPostureDuration", "Double");
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_111_CervicalSessionDetailPage_GoodPostureDuration);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: DormeNex.Views.Statistics.CervicalSessionDetailPage.HighRiskDuration
            case "DormeNex.Views.Statistics.CervicalSessionDetailPage.HighRiskDuration":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_112_CervicalSessionDetailPage_HighRiskDuration =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("DormeNex.Views.Statistics.CervicalSessionDetailPage");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "HighRiskDuration", "Double");
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_112_CervicalSessionDetailPage_HighRiskDuration);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: DormeNex.Views.Statistics.CervicalSessionDetailPage.LastUpdatedText
            case "DormeNex.Views.Statistics.CervicalSessionDetailPage.LastUpdatedText":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_113_CervicalSessionDetailPage_LastUpdatedText =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("DormeNex.Views.Statistics.CervicalSessionDetailPage");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "LastUpdatedText", "String");
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_113_CervicalSessionDetailPage_LastUpdatedText);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: DormeNex.Views.Statistics.CervicalSessionDetailPage.LookingUpTime
            case "DormeNex.Views.Statistics.CervicalSessionDetailPage.LookingUpTime":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_114_CervicalSessionDetailPage_LookingUpTime =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("DormeNex.Views.Statistics.CervicalSessionDetailPage");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "LookingUpTime", "Double");
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_114_CervicalSessionDetailPage_LookingUpTime);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: DormeNex.Views.Statistics.CervicalSessionDetailPage.LookingStraightTime
            case "DormeNex.Views.Statistics.CervicalSessionDetailPage.LookingStraightTime":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_115_CervicalSessionDetailPage_LookingStraightTime =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("DormeNex.Views.Statistics.CervicalSessionDetailPage");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "LookingStraightTime", "Double");
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_115_CervicalSessionDetailPage_LookingStraightTime);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: DormeNex.Views.Statistics.CervicalSessionDetailPage.LookingDownLessTenPercentTime
            case "DormeNex.Views.Statistics.CervicalSessionDetailPage.LookingDownLessTenPercentTime":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_116_CervicalSessionDetailPage_LookingDownLessTenPercentTime =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("DormeNex.Views.Statistics.CervicalSessionDetailPage");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "LookingDownLessTenPercentTime", "Double");
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_116_CervicalSessionDetailPage_LookingDownLessTenPercentTime);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: DormeNex.Views.Statistics.CervicalSessionDetailPage.LookingDownSlightlyTime
            case "DormeNex.Views.Statistics.CervicalSessionDetailPage.LookingDownSlightlyTime":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_117_CervicalSessionDetailPage_LookingDownSlightlyTime =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("DormeNex.Views.Statistics.CervicalSessionDetailPage");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "LookingDownSlightlyTime", "Double");
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_117_CervicalSessionDetailPage_LookingDownSlightlyTime);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: DormeNex.Views.Statistics.CervicalSessionDetailPage.CervicalSpineEmergencyTime
            case "DormeNex.Views.Statistics.CervicalSessionDetailPage.CervicalSpineEmergencyTime":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_118_CervicalSessionDetailPage_CervicalSpineEmergencyTime =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("DormeNex.Views.Statistics.CervicalSessionDetailPage");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CervicalSpineEmergencyTime", "Double");
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_118_CervicalSessionDetailPage_CervicalSpineEmergencyTime);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: DormeNex.Views.Statistics.CervicalSessionDetailPage.LookingUpPercentage
            case "DormeNex.Views.Statistics.CervicalSessionDetailPage.LookingUpPercentage":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_119_CervicalSessionDetailPage_LookingUpPercentage =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("DormeNex.Views.Statistics.CervicalSessionDetailPage");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "LookingUpPercentage", "Double");
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_119_CervicalSessionDetailPage_LookingUpPercentage);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: DormeNex.Views.Statistics.CervicalSessionDetailPage.LookingStraightPercentage
            case "DormeNex.Views.Statistics.CervicalSessionDetailPage.LookingStraightPercentage":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_120_CervicalSessionDetailPage_LookingStraightPercentage =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("DormeNex.Views.Statistics.CervicalSessionDetailPage");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "LookingStraightPercentage", "Double");
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_120_CervicalSessionDetailPage_LookingStraightPercentage);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: DormeNex.Views.Statistics.CervicalSessionDetailPage.LookingDownLessTenPercentPercentage
            case "DormeNex.Views.Statistics.CervicalSessionDetailPage.LookingDownLessTenPercentPercentage":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_121_CervicalSessionDetailPage_LookingDownLessTenPercentPercentage =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("DormeNex.Views.Statistics.CervicalSessionDetailPage");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "LookingDownLessTenPercentPercentage", "Double");
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_121_CervicalSessionDetailPage_LookingDownLessTenPercentPercentage);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: DormeNex.Views.Statistics.CervicalSessionDetailPage.LookingDownSlightlyPercentage
            case "DormeNex.Views.Statistics.CervicalSessionDetailPage.LookingDownSlightlyPercentage":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_122_CervicalSessionDetailPage_LookingDownSlightlyPercentage =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("DormeNex.Views.Statistics.CervicalSessionDetailPage");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "LookingDownSlightlyPercentage", "Double");
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_122_CervicalSessionDetailPage_LookingDownSlightlyPercentage);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: DormeNex.Views.Statistics.CervicalSessionDetailPage.CervicalSpineEmergencyPercentage
            case "DormeNex.Views.Statistics.CervicalSessionDetailPage.CervicalSpineEmergencyPercentage":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_123_CervicalSessionDetailPage_CervicalSpineEmergencyPercentage =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("DormeNex.Views.Statistics.CervicalSessionDetailPage");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CervicalSpineEmergencyPercentage", "Double");
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_123_CervicalSessionDetailPage_CervicalSpineEmergencyPercentage);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: Microsoft.UI.Xaml.Controls.TabView.TabItems
            case "Microsoft.UI.Xaml.Controls.TabView.TabItems":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_124_TabView_TabItems =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TabView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TabItems", "System.Collections.Generic.IList`1<Object>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_124_TabView_TabItems);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: Microsoft.UI.Xaml.Controls.TabView.SelectedIndex
            case "Microsoft.UI.Xaml.Controls.TabView.SelectedIndex":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_125_TabView_SelectedIndex =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TabView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "SelectedIndex", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_125_TabView_SelectedIndex);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_125_TabView_SelectedIndex);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.TabView.TabWidthMode
            case "Microsoft.UI.Xaml.Controls.TabView.TabWidthMode":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_126_TabView_TabWidthMode =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TabView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TabWidthMode", "Microsoft.UI.Xaml.Controls.TabViewWidthMode");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_126_TabView_TabWidthMode);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_126_TabView_TabWidthMode);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.TabView.IsAddTabButtonVisible
            case "Microsoft.UI.Xaml.Controls.TabView.IsAddTabButtonVisible":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_127_TabView_IsAddTabButtonVisible =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TabView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsAddTabButtonVisible", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_127_TabView_IsAddTabButtonVisible);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_127_TabView_IsAddTabButtonVisible);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.TabView.AddTabButtonCommand
            case "Microsoft.UI.Xaml.Controls.TabView.AddTabButtonCommand":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_128_TabView_AddTabButtonCommand =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TabView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "AddTabButtonCommand", "System.Windows.Input.ICommand");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_128_TabView_AddTabButtonCommand);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_128_TabView_AddTabButtonCommand);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.TabView.AddTabButtonCommandParameter
            case "Microsoft.UI.Xaml.Controls.TabView.AddTabButtonCommandParameter":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_129_TabView_AddTabButtonCommandParameter =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TabView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "AddTabButtonCommandParameter", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_129_TabView_AddTabButtonCommandParameter);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_129_TabView_AddTabButtonCommandParameter);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.TabView.AllowDropTabs
            case "Microsoft.UI.Xaml.Controls.TabView.AllowDropTabs":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_130_TabView_AllowDropTabs =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TabView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "AllowDropTabs", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_130_TabView_AllowDropTabs);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_130_TabView_AllowDropTabs);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.TabView.CanDragTabs
            case "Microsoft.UI.Xaml.Controls.TabView.CanDragTabs":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_131_TabView_CanDragTabs =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TabView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CanDragTabs", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_131_TabView_CanDragTabs);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_131_TabView_CanDragTabs);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.TabView.CanReorderTabs
            case "Microsoft.UI.Xaml.Controls.TabView.CanReorderTabs":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_132_TabView_CanReorderTabs =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TabView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CanReorderTabs", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_132_TabView_CanReorderTabs);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_132_TabView_CanReorderTabs);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.TabView.CanTearOutTabs
            case "Microsoft.UI.Xaml.Controls.TabView.CanTearOutTabs":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_133_TabView_CanTearOutTabs =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TabView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CanTearOutTabs", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_133_TabView_CanTearOutTabs);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_133_TabView_CanTearOutTabs);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.TabView.CloseButtonOverlayMode
            case "Microsoft.UI.Xaml.Controls.TabView.CloseButtonOverlayMode":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_134_TabView_CloseButtonOverlayMode =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TabView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CloseButtonOverlayMode", "Microsoft.UI.Xaml.Controls.TabViewCloseButtonOverlayMode");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_134_TabView_CloseButtonOverlayMode);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_134_TabView_CloseButtonOverlayMode);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.TabView.SelectedItem
            case "Microsoft.UI.Xaml.Controls.TabView.SelectedItem":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_135_TabView_SelectedItem =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TabView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "SelectedItem", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_135_TabView_SelectedItem);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_135_TabView_SelectedItem);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.TabView.TabItemTemplate
            case "Microsoft.UI.Xaml.Controls.TabView.TabItemTemplate":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_136_TabView_TabItemTemplate =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TabView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TabItemTemplate", "Microsoft.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_136_TabView_TabItemTemplate);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_136_TabView_TabItemTemplate);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.TabView.TabItemTemplateSelector
            case "Microsoft.UI.Xaml.Controls.TabView.TabItemTemplateSelector":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_137_TabView_TabItemTemplateSelector =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TabView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TabItemTemplateSelector", "Microsoft.UI.Xaml.Controls.DataTemplateSelector");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_137_TabView_TabItemTemplateSelector);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_137_TabView_TabItemTemplateSelector);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.TabView.TabItemsSource
            case "Microsoft.UI.Xaml.Controls.TabView.TabItemsSource":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_138_TabView_TabItemsSource =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TabView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TabItemsSource", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_138_TabView_TabItemsSource);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_138_TabView_TabItemsSource);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.TabView.TabStripFooter
            case "Microsoft.UI.Xaml.Controls.TabView.TabStripFooter":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_139_TabView_TabStripFooter =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TabView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TabStripFooter", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_139_TabView_TabStripFooter);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_139_TabView_TabStripFooter);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.TabView.TabStripFooterTemplate
            case "Microsoft.UI.Xaml.Controls.TabView.TabStripFooterTemplate":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_140_TabView_TabStripFooterTemplate =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TabView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TabStripFooterTemplate", "Microsoft.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_140_TabView_TabStripFooterTemplate);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_140_TabView_TabStripFooterTemplate);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.TabView.TabStripHeader
            case "Microsoft.UI.Xaml.Controls.TabView.TabStripHeader":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_141_TabView_TabStripHeader =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TabView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TabStripHeader", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_141_TabView_TabStripHeader);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_141_TabView_TabStripHeader);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.TabView.TabStripHeaderTemplate
            case "Microsoft.UI.Xaml.Controls.TabView.TabStripHeaderTemplate":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_142_TabView_TabStripHeaderTemplate =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TabView");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TabStripHeaderTemplate", "Microsoft.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_142_TabView_TabStripHeaderTemplate);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_142_TabView_TabStripHeaderTemplate);
                break;  
            // Property: DormeNex.Views.Statistics.StatisticsPage.ViewModel
            case "DormeNex.Views.Statistics.StatisticsPage.ViewModel":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_143_StatisticsPage_ViewModel =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("DormeNex.Views.Statistics.StatisticsPage");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ViewModel", "DormeNex.Views.Statistics.StatisticsViewModel");
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_143_StatisticsPage_ViewModel);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: Microsoft.UI.Xaml.Controls.StackLayout.Orientation
            case "Microsoft.UI.Xaml.Controls.StackLayout.Orientation":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_144_StackLayout_Orientation =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.StackLayout");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Orientation", "Microsoft.UI.Xaml.Controls.Orientation");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_144_StackLayout_Orientation);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_144_StackLayout_Orientation);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.StackLayout.Spacing
            case "Microsoft.UI.Xaml.Controls.StackLayout.Spacing":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_145_StackLayout_Spacing =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.StackLayout");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Spacing", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_145_StackLayout_Spacing);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_145_StackLayout_Spacing);
                break;  
            // Property: DormeNex.Views.Training.TrainingPage.Features
            case "DormeNex.Views.Training.TrainingPage.Features":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_146_TrainingPage_Features =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("DormeNex.Views.Training.TrainingPage");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Features", "System.Collections.Generic.IReadOnlyList`1<DormeNex.Views.Training.TrainingFeatureViewModel>");
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_146_TrainingPage_Features);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: Microsoft.UI.Xaml.Controls.TreeViewNode.Children
            case "Microsoft.UI.Xaml.Controls.TreeViewNode.Children":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_147_TreeViewNode_Children =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Children", "System.Collections.Generic.IList`1<Microsoft.UI.Xaml.Controls.TreeViewNode>");
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_147_TreeViewNode_Children);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: Microsoft.UI.Xaml.Controls.TreeViewNode.Content
            case "Microsoft.UI.Xaml.Controls.TreeViewNode.Content":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_148_TreeViewNode_Content =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Content", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_148_TreeViewNode_Content);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_148_TreeViewNode_Content);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.TreeViewNode.Depth
            case "Microsoft.UI.Xaml.Controls.TreeViewNode.Depth":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_149_TreeViewNode_Depth =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Depth", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_149_TreeViewNode_Depth);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: Microsoft.UI.Xaml.Controls.TreeViewNode.HasChildren
            case "Microsoft.UI.Xaml.Controls.TreeViewNode.HasChildren":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_150_TreeViewNode_HasChildren =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "HasChildren", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_150_TreeViewNode_HasChildren);
                xamlMember.SetIsReadOnly();
                break;  
            // Property: Microsoft.UI.Xaml.Controls.TreeViewNode.HasUnrealizedChildren
            case "Microsoft.UI.Xaml.Controls.TreeViewNode.HasUnrealizedChildren":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_151_TreeViewNode_HasUnrealizedChildren =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "HasUnrealizedChildren", "Boolean");
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_151_TreeViewNode_HasUnrealizedChildren);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_151_TreeViewNode_HasUnrealizedChildren);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.TreeViewNode.IsExpanded
            case "Microsoft.UI.Xaml.Controls.TreeViewNode.IsExpanded":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_152_TreeViewNode_IsExpanded =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsExpanded", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_152_TreeViewNode_IsExpanded);
                xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_152_TreeViewNode_IsExpanded);
                break;  
            // Property: Microsoft.UI.Xaml.Controls.TreeViewNode.Parent
            case "Microsoft.UI.Xaml.Controls.TreeViewNode.Parent":
                global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType_get_153_TreeViewNode_Parent =  (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Parent", "Microsoft.UI.Xaml.Controls.TreeViewNode");
                xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_153_TreeViewNode_Parent);
                xamlMember.SetIsReadOnly();
                break;  
            }
            return xamlMember;
        }
    }
}
#pragma warning restore 1591
