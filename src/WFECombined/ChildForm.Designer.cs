using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace WFECombined
{
    public partial class ChildForm : UserControl
    {
        /// <summary>
        /// Creates every control of the page, top to bottom in menu order, one section under each
        /// public menu label, and joins the handlers.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ToolTipControl = new ToolTip(components);
            ColorPicker = new ColorDialog();
            FileBrowserDialog = new OpenFileDialog();
            FolderBrowserDialog = new FolderBrowserDialog();
            AbilButtons_List = new List<object>();
            IsSmartBox_List = new List<object>();
            SuspendLayout();
            AutoScroll = true;
            Scroll += ChildForm_Scroll;
            MouseWheel += ChildForm_MouseWheel;
            SavedButtonTimer.Tick += TimerEventProcessor;

            #region KEYBINDS
            Section(out KeyBindsMenuLabel, "Key binds", out KeyBindsMenuPanel);
            Put(KeyBindsMenuPanel, out KeysConfLabel, "Click a key, then press the keys to bind. A plain left click clears the key. Smart casts on key press.", 10, NextY(KeyBindsMenuPanel), 720);
            Heading(KeyBindsMenuPanel, out DefaultKeysMenuLabel, "Command card");
            Box(KeyBindsMenuPanel, out DefaultKeyBindsMenuPanel);
            Heading(DefaultKeyBindsMenuPanel, out KeyBindsAbilitiesLabel, "Abilities");
            Box(DefaultKeyBindsMenuPanel, out Keys_Abilities_Panel);
            Key(Keys_Abilities_Panel, 0, 0, out A_X0Y0_Button, out A_X0Y0_IsSmartBox);
            Key(Keys_Abilities_Panel, 1, 0, out A_X1Y0_Button, out A_X1Y0_IsSmartBox);
            Key(Keys_Abilities_Panel, 2, 0, out A_X2Y0_Button, out A_X2Y0_IsSmartBox);
            Key(Keys_Abilities_Panel, 3, 0, out A_X3Y0_Button, out A_X3Y0_IsSmartBox);
            Key(Keys_Abilities_Panel, 0, 1, out A_X0Y1_Button, out A_X0Y1_IsSmartBox);
            Key(Keys_Abilities_Panel, 1, 1, out A_X1Y1_Button, out A_X1Y1_IsSmartBox);
            Key(Keys_Abilities_Panel, 2, 1, out A_X2Y1_Button, out A_X2Y1_IsSmartBox);
            Key(Keys_Abilities_Panel, 3, 1, out A_X3Y1_Button, out A_X3Y1_IsSmartBox);
            Key(Keys_Abilities_Panel, 0, 2, out A_X0Y2_Button, out A_X0Y2_IsSmartBox);
            Key(Keys_Abilities_Panel, 1, 2, out A_X1Y2_Button, out A_X1Y2_IsSmartBox);
            Key(Keys_Abilities_Panel, 2, 2, out A_X2Y2_Button, out A_X2Y2_IsSmartBox);
            Key(Keys_Abilities_Panel, 3, 2, out A_X3Y2_Button, out A_X3Y2_IsSmartBox);
            Heading(DefaultKeyBindsMenuPanel, out KeyBindsItemsLabel, "Items");
            Box(DefaultKeyBindsMenuPanel, out Keys_Items_Panel);
            Key(Keys_Items_Panel, 0, 0, out I_X0Y0_Button, out I_X0Y0_IsSmartBox);
            Key(Keys_Items_Panel, 1, 0, out I_X1Y0_Button, out I_X1Y0_IsSmartBox);
            Key(Keys_Items_Panel, 0, 1, out I_X0Y1_Button, out I_X0Y1_IsSmartBox);
            Key(Keys_Items_Panel, 1, 1, out I_X1Y1_Button, out I_X1Y1_IsSmartBox);
            Key(Keys_Items_Panel, 0, 2, out I_X0Y2_Button, out I_X0Y2_IsSmartBox);
            Key(Keys_Items_Panel, 1, 2, out I_X1Y2_Button, out I_X1Y2_IsSmartBox);
            Bind(DefaultKeyBindsMenuPanel, out A_SelfCastKeyL, "Self-cast modifier:", out A_SelfCastKeyB);
            Bind(DefaultKeyBindsMenuPanel, out A_AutoCastKeyL, "Auto-cast modifier:", out A_AutoCastKeyB);
            Row(DefaultKeyBindsMenuPanel, out A_MAutoCastDelayLabel, "Auto-cast mouse delay (ms):", out A_MAutoCastDelayTextBox);
            Toggle(DefaultKeyBindsMenuPanel, out A_HeroOnlyLabel, "Hero only:", out A_HeroOnlyButton);

            Heading(KeyBindsMenuPanel, out KeysExtendedSectionL, "Other command cards");
            Box(KeyBindsMenuPanel, out KeyBindsAddOptionsPanel);
            Heading(KeyBindsAddOptionsPanel, out SpellBookKeysMenuLabel, "Spellbook / learn ability");
            Box(KeyBindsAddOptionsPanel, out SB_AL_Panel);
            Key(SB_AL_Panel, 0, 0, out SA_X0Y0_Button, out SA_X0Y0_IsSmartBox);
            Key(SB_AL_Panel, 1, 0, out SA_X1Y0_Button, out SA_X1Y0_IsSmartBox);
            Key(SB_AL_Panel, 2, 0, out SA_X2Y0_Button, out SA_X2Y0_IsSmartBox);
            Key(SB_AL_Panel, 3, 0, out SA_X3Y0_Button, out SA_X3Y0_IsSmartBox);
            Key(SB_AL_Panel, 0, 1, out SA_X0Y1_Button, out SA_X0Y1_IsSmartBox);
            Key(SB_AL_Panel, 1, 1, out SA_X1Y1_Button, out SA_X1Y1_IsSmartBox);
            Key(SB_AL_Panel, 2, 1, out SA_X2Y1_Button, out SA_X2Y1_IsSmartBox);
            Key(SB_AL_Panel, 3, 1, out SA_X3Y1_Button, out SA_X3Y1_IsSmartBox);
            Key(SB_AL_Panel, 0, 2, out SA_X0Y2_Button, out SA_X0Y2_IsSmartBox);
            Key(SB_AL_Panel, 1, 2, out SA_X1Y2_Button, out SA_X1Y2_IsSmartBox);
            Key(SB_AL_Panel, 2, 2, out SA_X2Y2_Button, out SA_X2Y2_IsSmartBox);
            Key(SB_AL_Panel, 3, 2, out SA_X3Y2_Button, out SA_X3Y2_IsSmartBox);
            Heading(KeyBindsAddOptionsPanel, out ShopsKeysMenuLabel, "Neutral units / shops");
            Box(KeyBindsAddOptionsPanel, out NU_SH_Panel);
            Key(NU_SH_Panel, 0, 0, out NS_X0Y0_Button, out NS_X0Y0_IsSmartBox);
            Key(NU_SH_Panel, 1, 0, out NS_X1Y0_Button, out NS_X1Y0_IsSmartBox);
            Key(NU_SH_Panel, 2, 0, out NS_X2Y0_Button, out NS_X2Y0_IsSmartBox);
            Key(NU_SH_Panel, 3, 0, out NS_X3Y0_Button, out NS_X3Y0_IsSmartBox);
            Key(NU_SH_Panel, 0, 1, out NS_X0Y1_Button, out NS_X0Y1_IsSmartBox);
            Key(NU_SH_Panel, 1, 1, out NS_X1Y1_Button, out NS_X1Y1_IsSmartBox);
            Key(NU_SH_Panel, 2, 1, out NS_X2Y1_Button, out NS_X2Y1_IsSmartBox);
            Key(NU_SH_Panel, 3, 1, out NS_X3Y1_Button, out NS_X3Y1_IsSmartBox);
            Key(NU_SH_Panel, 0, 2, out NS_X0Y2_Button, out NS_X0Y2_IsSmartBox);
            Key(NU_SH_Panel, 1, 2, out NS_X1Y2_Button, out NS_X1Y2_IsSmartBox);
            Key(NU_SH_Panel, 2, 2, out NS_X2Y2_Button, out NS_X2Y2_IsSmartBox);
            Key(NU_SH_Panel, 3, 2, out NS_X3Y2_Button, out NS_X3Y2_IsSmartBox);

            Box(KeyBindsMenuPanel, out OtherKeysMenuPanel);
            Heading(OtherKeysMenuPanel, out KeysHeroesSectionL, "Heroes");
            Box(OtherKeysMenuPanel, out KeysHeroesSectionPanel);
            Check(KeysHeroesSectionPanel, out Heroes_Binds_Section_CB, "Hero select keys");
            Box(KeysHeroesSectionPanel, out HeroesButtonsPanel);
            Key(HeroesButtonsPanel, 0, 0, out Hero_1_Button, out Hero_1_CheckBox, "Move camera");
            Key(HeroesButtonsPanel, 1, 0, out Hero_2_Button, out Hero_2_CheckBox, "Move camera");
            Key(HeroesButtonsPanel, 2, 0, out Hero_3_Button, out Hero_3_CheckBox, "Move camera");
            Key(HeroesButtonsPanel, 3, 0, out Hero_4_Button, out Hero_4_CheckBox, "Move camera");
            Key(HeroesButtonsPanel, 0, 1, out Hero_5_Button, out Hero_5_CheckBox, "Move camera");
            Key(HeroesButtonsPanel, 1, 1, out Hero_6_Button, out Hero_6_CheckBox, "Move camera");
            Key(HeroesButtonsPanel, 2, 1, out Hero_7_Button, out Hero_7_CheckBox, "Move camera");
            Row(KeysHeroesSectionPanel, out Heroes_CameraMoveTimeoutL, "Camera move timeout (ms):", out Heroes_CameraMoveTimeoutTB);
            Row(KeysHeroesSectionPanel, out Heroes_CameraControl_L, "Camera move control:", out Heroes_CameraControl_ComboBox);
            Choose(Heroes_CameraControl_ComboBox, "Double press", "Single press", "Hold key");
            Separator(out SeparatorPanel_1);
            #endregion

            #region HOTKEYS
            Section(out HotkeysMenuLabel, "Hotkeys", out OptionsMenuPanel);
            Box(OptionsMenuPanel, out OptionsUtilityPanel);
            Heading(OptionsUtilityPanel, out HK_UtilityL, "Utility");
            Bind(OptionsUtilityPanel, out Ut_WindowModeL, "Window mode:", out Ut_WindowModeB);
            Bind(OptionsUtilityPanel, out Ut_MouseLockL, "Mouse lock:", out Ut_MouseLockB);
            Bind(OptionsUtilityPanel, out Ut_WideScreenL, "Widescreen:", out Ut_WideScreenB);
            Bind(OptionsUtilityPanel, out Ut_PauseL, "Pause:", out Ut_PauseB);
            Bind(OptionsUtilityPanel, out Ut_UIL, "Show / hide interface:", out Ut_UIB);
            Bind(OptionsUtilityPanel, out Ut_ToggleMultiboardL, "Toggle multiboard:", out Ut_ToggleMultiboardB);
            Bind(OptionsUtilityPanel, out Ut_ShowHideMultiboardL, "Show / hide multiboard:", out Ut_ShowHideMultiboardB);
            Bind(OptionsUtilityPanel, out Ut_UpdateDataL, "Update data:", out Ut_UpdateDataB);
            Bind(OptionsUtilityPanel, out Ut_ClearMessagesL, "Clear messages:", out Un_ClearMessagesB);
            Bind(OptionsUtilityPanel, out Ut_ClearChatL, "Clear chat:", out Un_ClearChatB);
            Box(OptionsMenuPanel, out OptionsCameraPanel);
            Heading(OptionsCameraPanel, out HK_CameraL, "Camera");
            Bind(OptionsCameraPanel, out Ca_OverrideL, "Override camera:", out Ca_OverrideB);
            Bind(OptionsCameraPanel, out Ca_RestoreL, "Restore camera:", out Ca_RestoreB);
            Bind(OptionsCameraPanel, out Ca_TiltL, "Tilt:", out Ca_TiltB);
            Bind(OptionsCameraPanel, out Ca_DistanceL, "Distance:", out Ca_DistanceB);
            Bind(OptionsCameraPanel, out Ca_HeightL, "Height:", out Ca_HeightB);
            Bind(OptionsCameraPanel, out Ca_RotationL, "Rotation:", out Ca_RotationB);
            Box(OptionsMenuPanel, out OptionsUnitPanel);
            Heading(OptionsUnitPanel, out HK_UnitL, "Units");
            Bind(OptionsUnitPanel, out Un_SaveL, "Save unit:", out Un_SaveB);
            Bind(OptionsUnitPanel, out Un_SelectL, "Select saved unit:", out Un_SelectB);
            Bind(OptionsUnitPanel, out Un_AutoSelectL, "Auto select:", out Un_AutoSelectB);
            Bind(OptionsUnitPanel, out Un_ClearL, "Clear saved unit:", out Un_ClearB);
            Toggle(OptionsUnitPanel, out Un_MoveCameraL, "Move camera:", out Un_MoveCameraB);
            Separator(out SeparatorPanel_2);
            #endregion

            #region SETTINGS
            Section(out SettingsMenuLabel, "Settings", out ModificationsMenuPanel);
            Box(ModificationsMenuPanel, out Settings_General_Panel);
            Check(Settings_General_Panel, out EnforceHotkeysBox, "Enforce hotkeys");
            Check(Settings_General_Panel, out WidescreenCheck, "Widescreen");
            Check(Settings_General_Panel, out MouseLockCheck, "Mouse lock");
            Check(Settings_General_Panel, out SinglePlayerPauseCheck, "Single-player pause");
            Check(Settings_General_Panel, out BLPLimitCheck, "Remove texture size limit");
            Check(Settings_General_Panel, out AutoCastCheckBox, "Auto-cast");
            Check(Settings_General_Panel, out InstantRMCCheckBox, "Instant right click");
            Check(Settings_General_Panel, out MapSizeLimitBox, "Remove map size limit");
            Check(Settings_General_Panel, out LegacyConfigBox, "Legacy configuration");
            Check(Settings_General_Panel, out LoadingNotificationBox, "Loading notification");
            Check(Settings_General_Panel, out Settings_FastMenu_CB, "Fast menu");

            Box(ModificationsMenuPanel, out Settings_Display_Panel);
            Check(Settings_Display_Panel, out DisplaySettingsCB, "Graphics settings");
            Row(Settings_Display_Panel, out FPSStatusLabel, "FPS type:", out FPSLimitStatusButton, "Off");
            FPSLimitStatusButton.Click += FPSLimitStatusButton_Click;
            Toggle(Settings_Display_Panel, out FPSActiveInLobbyL, "Active in lobby:", out FPSActiveInLobbyB);
            Row(Settings_Display_Panel, out FrameLimitLabel, "Frame limit:", out FPSLimit);
            Row(Settings_Display_Panel, out RefreshRateL, "Refresh rate:", out RefreshRateTB);
            Toggle(Settings_Display_Panel, out FPSUnlockFrameBufferL, "Unlock frame buffer:", out FPSUnlockFrameBufferB);
            Toggle(Settings_Display_Panel, out FPSAdvancedInfoL, "Advanced FPS info:", out FPSAdvancedInfoB);
            Toggle(Settings_Display_Panel, out EnableDirectX9L, "DirectX 9:", out EnableDirectX9B);
            Toggle(Settings_Display_Panel, out VSyncL, "Vertical sync:", out VSyncB);
            Toggle(Settings_Display_Panel, out Graphics_AutoUpdateL, "Update automatically:", out Graphics_AutoUpdateB);
            Put(Settings_Display_Panel, out RefreshGraphicsSettingsB, "Save and refresh graphics", 270, NextY(Settings_Display_Panel), 200);
            RefreshGraphicsSettingsB.Click += RefreshGraphicsSettings_Click;

            Box(ModificationsMenuPanel, out Settings_CustomHealthMana_Panel);
            Check(Settings_CustomHealthMana_Panel, out CustomHealthManaTextCB, "Custom health / mana text");
            Check(Settings_CustomHealthMana_Panel, out IsHealtManaPercentCB, "Show percent");
            Check(Settings_CustomHealthMana_Panel, out IsHealthManaShort, "Short numbers");
            Check(Settings_CustomHealthMana_Panel, out HP_MP_TruncateDigitsCB, "Truncate digits");
            Check(Settings_CustomHealthMana_Panel, out HPRegenBox, "Show health regeneration");
            Colour(Settings_CustomHealthMana_Panel, out HealthTextColourL, "Health text colour:", out HealthTextColourB, out ResetHealthTextColourB);
            Check(Settings_CustomHealthMana_Panel, out MPRegenBox, "Show mana regeneration");
            Colour(Settings_CustomHealthMana_Panel, out ManaTextColourL, "Mana text colour:", out ManaTextColourB, out ResetManaTextColourB);

            Box(ModificationsMenuPanel, out Settings_CustomBars_Panel);
            Check(Settings_CustomBars_Panel, out CustomBarsCB, "Custom bars");
            Check(Settings_CustomBars_Panel, out CustomBarsIsExtendedCB, "Extended bars");
            Row(Settings_CustomBars_Panel, out CustomBarsWidthModeL, "Width mode:", out CustomBarsWidthModeCBox);
            Choose(CustomBarsWidthModeCBox, "Fixed", "By maximum");
            // CustomBarsWidthModeCB and HP_BarColourModeCB are separate boxes for the same two
            // settings, which nothing reads: they stay hidden beside the boxes shown.
            Put(Settings_CustomBars_Panel, out CustomBarsWidthModeCB, "", 480, CustomBarsWidthModeCBox.Top, 100).Visible = false;
            Choose(CustomBarsWidthModeCB, "Fixed", "By maximum");
            Row(Settings_CustomBars_Panel, out CustomBarsMaxWidthL, "Maximum width:", out CustomBarsMaxWidthCB);
            Check(Settings_CustomBars_Panel, out HealthBarCB, "Health bar");
            Check(Settings_CustomBars_Panel, out HealthColoursBox, "Health colours");
            Check(Settings_CustomBars_Panel, out CustomBarsIsPlayerColour, "Player colours");
            Row(Settings_CustomBars_Panel, out HB_BarColourModeL, "Bar colour mode:", out HP_BarColourModeCBox);
            Choose(HP_BarColourModeCBox, "By relation", "By player");
            Put(Settings_CustomBars_Panel, out HP_BarColourModeCB, "", 480, HP_BarColourModeCBox.Top, 100).Visible = false;
            Choose(HP_BarColourModeCB, "By relation", "By player");
            Colour(Settings_CustomBars_Panel, out HealthColourLabel, "Own bar colour:", out HealthBarColourButton, out ResetYHPCButton);
            Colour(Settings_CustomBars_Panel, out AllyHPBarColourL, "Ally bar colour:", out AllyHPBarColourButton, out ResetAHPCButton);
            Colour(Settings_CustomBars_Panel, out EnemyHPBarL, "Enemy bar colour:", out EnemyHPBarColourButton, out ResetEHPCButton);
            Colour(Settings_CustomBars_Panel, out AggressiveHPBarL, "Aggressive neutral bar colour:", out AggressiveHPBarColourButton, out ResetNAHPCButton);
            Colour(Settings_CustomBars_Panel, out PassiveHPBarL, "Passive neutral bar colour:", out PassiveHPBarColourButton, out ResetNPHPCButton);
            Row(Settings_CustomBars_Panel, out HPCHeightLabel, "Health bar height:", out HPCHeightTextBox);
            Check(Settings_CustomBars_Panel, out ManaBarBox, "Mana bar");
            Toggle(Settings_CustomBars_Panel, out ManaBarHeroOnlyLabel, "Mana bar for heroes only:", out ManaBarHeroOnlyButton);
            Row(Settings_CustomBars_Panel, out ManaBarHeightLabel, "Mana bar height:", out ManaBarHeightTextBox);
            Colour(Settings_CustomBars_Panel, out ManaBarColourLabel, "Mana bar colour:", out ManaBarColourButton, out ResetMPCButton);
            Check(Settings_CustomBars_Panel, out OccupyBarCB, "Occupy bar");
            Row(Settings_CustomBars_Panel, out OccupyBarHeightL, "Occupy bar height:", out OccupyBarHeightTB);
            Colour(Settings_CustomBars_Panel, out OccupyBarColourL, "Occupy bar colour:", out OccupyBarColourB, out OccupyBarColourResetB);

            Box(ModificationsMenuPanel, out Settings_Camera_Panel);
            Check(Settings_Camera_Panel, out CameraStepsCheckBox, "Camera steps");
            Row(Settings_Camera_Panel, out DistanceStepLabel, "Distance step:", out DistanceStepTextBox);
            Row(Settings_Camera_Panel, out HeightStepLabel, "Height step:", out HeightStepTextBox);
            Row(Settings_Camera_Panel, out YawStepLabel, "Yaw step:", out YawStepBox);
            Row(Settings_Camera_Panel, out PitchStepLabel, "Pitch step:", out PitchStepBox);
            Row(Settings_Camera_Panel, out FarZLabel, "Far Z:", out FarZTextBox);
            Row(Settings_Camera_Panel, out FogZLabel, "Fog Z:", out FogZTextBox);

            Box(ModificationsMenuPanel, out Settings_Misc_Panel);
            Check(Settings_Misc_Panel, out DelaySettingsCB, "Delays");
            Row(Settings_Misc_Panel, out GameStartDelayLabel, "Game start delay:", out GameStartTextBox);
            Row(Settings_Misc_Panel, out LANDelayLabel, "LAN delay:", out LANDelayTextBox);
            Row(Settings_Misc_Panel, out BattleNetDelayLabel, "Online delay:", out BattleNetDelayTextBox);
            Row(Settings_Misc_Panel, out ActionDelayLabel, "Right click delay:", out RMCDelayTextBox);

            Box(ModificationsMenuPanel, out BuffUI_Panel);
            Check(BuffUI_Panel, out BUI_IsEnabled_CB, "Buff display");
            Check(BuffUI_Panel, out BUI_IsUpgraded_CB, "Upgraded buff display");
            Check(BuffUI_Panel, out BUI_DrawDuration_CB, "Draw duration");
            Check(BuffUI_Panel, out BUI_DrawAuraDuration_CB, "Draw aura duration");
            Check(BuffUI_Panel, out BUI_ShowIndicator_CB, "Show indicator");
            Check(BuffUI_Panel, out BUI_EnableFade_CB, "Fade");
            Row(BuffUI_Panel, out BUI_RefreshTime_L, "Refresh time (ms):", out BUI_RefreshTime_TB);
            Row(BuffUI_Panel, out BUI_TextSize_L, "Text size:", out BUI_TextSize_TB);

            Box(ModificationsMenuPanel, out CooldownUI_Panel);
            Check(CooldownUI_Panel, out CUI_IsEnabled_CB, "Cooldown display");
            Check(CooldownUI_Panel, out CUI_ShowIndocator_CB, "Show indicator");
            Check(CooldownUI_Panel, out CUI_OverrideIndicator_CB, "Override indicator");
            Check(CooldownUI_Panel, out CUI_DisplayTime_CB, "Display time");
            Check(CooldownUI_Panel, out CUI_DisplayMinutes_CB, "Display minutes");
            Row(CooldownUI_Panel, out CUI_RefreshTime_L, "Refresh time (ms):", out CUI_RefreshTime_TB);
            Row(CooldownUI_Panel, out CUI_TextSize_L, "Text size:", out CUI_TextSize_TB);
            Colour(CooldownUI_Panel, out CUI_TextColour_L, "Text colour:", out CUI_TextColour_B, out CUI_TextColourClear_B);
            Colour(CooldownUI_Panel, out CUI_ShadowColour_L, "Shadow colour:", out CUI_ShadowColour_B, out CUI_ShadowColourClear_B);

            Box(ModificationsMenuPanel, out DD_Panel);
            Check(DD_Panel, out DD_IsEnabledCB, "Damage display");
            Toggle(DD_Panel, out DD_HeroOnlyL, "Heroes only:", out DD_HeroOnlyB);
            Colour(DD_Panel, out DD_PhysColourL, "Physical damage colour:", out DD_PhysColourB, out DD_PhysColourClearB);
            Colour(DD_Panel, out DD_MagicalColourL, "Magical damage colour:", out DD_MagicalColourB, out DD_MagicalColourClearB);
            Row(DD_Panel, out DD_PhysicalOffsetL, "Physical offset:", out DD_PhysicalOffsetT);
            Row(DD_Panel, out DD_MagicalOffsetL, "Magical offset:", out DD_MagicalOffsetT);
            Row(DD_Panel, out DD_HeightL, "Height:", out DD_HeightT);
            Row(DD_Panel, out DD_AngleL, "Angle:", out DD_AngleT);
            Row(DD_Panel, out DD_SpeedL, "Speed:", out DD_SpeedT);
            Row(DD_Panel, out DD_SizeL, "Size:", out DD_SizeT);
            Row(DD_Panel, out DD_DurationL, "Duration:", out DD_DurationT);
            Check(DD_Panel, out DD_DrawAllCB, "Draw for everyone");
            Check(DD_Panel, out DD_DrawAllyCB, "Draw for allies");
            Check(DD_Panel, out DD_DrawEnemyCB, "Draw for enemies");
            Check(DD_Panel, out DD_DrawMyCB, "Draw for my units");
            foreach (CheckBox box in new[] { DD_DrawAllCB, DD_DrawAllyCB, DD_DrawEnemyCB, DD_DrawMyCB })
                box.CheckedChanged += DD_DrawOptions_CheckedChanged;
            Separator(out SeparatorPanel_3);
            #endregion

            #region INTERFACE
            Section(out InterfaceMenuLabel, "Interface", out InterfaceMenuPanel);
            Box(InterfaceMenuPanel, out UI_Mod_Panel);
            Check(UI_Mod_Panel, out IsCustomUIDraw, "Custom interface");
            Check(UI_Mod_Panel, out UI_Mod_SlimMouse_CB, "Slim mouse cursor");
            Check(UI_Mod_Panel, out HeroOverheadTipCB, "Hero overhead tip");
            Check(UI_Mod_Panel, out IsBlackBarsBox, "Remove black bars");
            Check(UI_Mod_Panel, out IsInfoBarBox, "Info bar");
            Check(UI_Mod_Panel, out IsItemBarBox, "Item bar");
            Check(UI_Mod_Panel, out IsAbilityBarBox, "Ability bar");
            Check(UI_Mod_Panel, out IsAllyAbilityBarCB, "Ally ability bar");
            Check(UI_Mod_Panel, out IsReplayPanelCB, "Replay panel");
            Check(UI_Mod_Panel, out IsTimeOfDayIndicatorBox, "Time of day indicator");
            Check(UI_Mod_Panel, out IsInventoryCover, "Inventory cover");
            Check(UI_Mod_Panel, out IsHeroBarBox, "Hero bar");
            Check(UI_Mod_Panel, out IsShowLeaderboard, "Leaderboard");
            Check(UI_Mod_Panel, out IsShowMultiboard, "Multiboard");
            Check(UI_Mod_Panel, out IsPeonBarBox, "Worker bar");
            Check(UI_Mod_Panel, out IsPortraitBox, "Portrait");
            Check(UI_Mod_Panel, out IsSimpleConsoleBox, "Simple console");
            Check(UI_Mod_Panel, out IsResourceBarBox, "Resource bar");
            Check(UI_Mod_Panel, out IsUpperMenuBarBox, "Upper menu bar");
            Check(UI_Mod_Panel, out IsMiniMapBox, "Minimap");
            Check(UI_Mod_Panel, out IsMinimapButtonsBox, "Minimap buttons");
            Check(UI_Mod_Panel, out IsTooltipBox, "Tooltip");
            Check(UI_Mod_Panel, out IsAttachTooltip, "Attach tooltip");

            Box(InterfaceMenuPanel, out UpgradedUI_Panel);
            Check(UpgradedUI_Panel, out UpgradedUICB, "Upgraded interface");
            Check(UpgradedUI_Panel, out UP_UI_AutoAspectRatio_CB, "Automatic aspect ratio");
            Row(UpgradedUI_Panel, out UP_UI_AspectRatio_L, "Aspect ratio:", out UP_UI_AspectRatio_CBox);
            Choose(UP_UI_AspectRatio_CBox, "4:3", "16:9", "16:10");

            Check(InterfaceMenuPanel, out CustomAttackTipBox, "Custom attack tooltip");
            Check(InterfaceMenuPanel, out ExtendedAttackTipBox, "Extended attack tooltip");
            Check(InterfaceMenuPanel, out CustomDefenseTipBox, "Custom defense tooltip");
            Check(InterfaceMenuPanel, out ExtendedDefenseTipBox, "Extended defense tooltip");
            Check(InterfaceMenuPanel, out WriteMagicResistBox, "Show magic resistance");

            Heading(InterfaceMenuPanel, out CustomIndicatorsMenuLabel, "Indicators");
            Box(InterfaceMenuPanel, out CustomIndicatorsPanel);
            Check(CustomIndicatorsPanel, out CustomIndicatorColours, "Custom indicator colours");
            Colour(CustomIndicatorsPanel, out AttackIndicatorColourLabel, "Attack range colour:", out AttackIndicatorColourButton, out ResetAttackIndicatorColourButton);
            Colour(CustomIndicatorsPanel, out SpellAoEIndicatorColourLabel, "Spell area colour:", out SpellAoEIndicatorColourButton, out ResetSpellAoEIndicatorColourButton);
            Colour(CustomIndicatorsPanel, out SightIndicatorColourLabel, "Sight range colour:", out SightIndicatorColourButton, out ResetSightIndicatorColourButton);
            Bind(CustomIndicatorsPanel, out DrawAttackOnHoverKeyLabel, "Draw attack range on hover:", out DrawAttackOnHoverKeyButton);
            Bind(CustomIndicatorsPanel, out DrawAttackKeyLabel, "Draw attack range:", out DrawAttackKeyButton);
            Bind(CustomIndicatorsPanel, out DrawSpellAoEOnHoverKeyLabel, "Draw spell area on hover:", out DrawSpellAoEOnHoverKeyButton);
            Bind(CustomIndicatorsPanel, out DrawBoundSpellKeyLabel, "Draw spell area:", out DrawSpellAoEKeyButton);
            Bind(CustomIndicatorsPanel, out DrawSightKeyLabel, "Draw sight range:", out DrawSightKeyButton);
            Separator(out SeparatorPanel_4);
            #endregion

            #region MESSAGES
            Section(out MessagesMenuLabel, "Quick messages", out MessagesMenuPanel);
            Check(MessagesMenuPanel, out SendToAllCheckBox, "Send to all players");
            Put(MessagesMenuPanel, out MSGList, "", 10, NextY(MessagesMenuPanel), 720);
            MSGList.Height = 150;
            MSGList.View = View.Details;
            MSGList.OwnerDraw = true;
            MSGList.FullRowSelect = true;
            MSGList.MultiSelect = false;
            MSGList.HideSelection = false;
            HotKeysColumn = new ColumnHeader { Name = "HotKeysColumn", Text = "Hotkey", Width = 160 };
            TextColumn = new ColumnHeader { Name = "TextColumn", Text = "Message", Width = 540 };
            MSGList.Columns.AddRange(new[] { HotKeysColumn, TextColumn });
            MSGList.SelectedIndexChanged += MSGList_SelectedIndexChanged;
            MSGList.DrawColumnHeader += MSGList_DrawColumnHeader;
            MSGList.DrawItem += MSGList_DrawItem;
            MSGList.DrawSubItem += MSGList_DrawSubItem;
            Row(MessagesMenuPanel, out MSGHotkeyLabel, "Hotkey:", out MSGHotKeyButton);
            MSGHotKeyButton.MouseDown += VKeyText_MouseDown;
            MSGHotKeyButton.KeyDown += HotKeyButton_KeyDown;
            MSGHotKeyButton.PreviewKeyDown += VKeyText_PreviewKeyDown;
            Row(MessagesMenuPanel, out MSGMessageLabel, "Message:", out MessageTextBox);
            MessageTextBox.Size = new Size(460, 50);
            int y = NextY(MessagesMenuPanel);
            Put(MessagesMenuPanel, out AddQuickMSG_Button, "Add:", 270, y, 100).Click += AddQuickMSG_Click;
            Put(MessagesMenuPanel, out DeleteQuickMSG_Button, "Delete", 380, y, 100).Click += DeleteQuickMSG_Click;
            DeleteQuickMSG_Button.Enabled = false;
            Separator(out SeparatorPanel_5);
            #endregion

            #region LAUNCHER
            Section(out LauncherMenuLabel, "Launcher", out LauncherMenuPanel);
            Heading(LauncherMenuPanel, out GameSettingsLabel, "Game");
            Box(LauncherMenuPanel, out GameSettingsMenuPanel);
            Row(GameSettingsMenuPanel, out GamePathLabel, "Game path:", out GamePathTextBox);
            Put(GameSettingsMenuPanel, out SetGamePathButton, "Browse...", 480, GamePathTextBox.Top, 100).Click += OpenFileDialogButton_Click;
            Row(GameSettingsMenuPanel, out LaunchArgumentsLabel, "Launch arguments:", out LaunchArgumentsTextBox);
            Check(GameSettingsMenuPanel, out BorderlessCheckBox, "Borderless window");
            Heading(LauncherMenuPanel, out InjectorSettingsLabel, "Injector");
            Box(LauncherMenuPanel, out WindowSettingsPanel);
            Row(WindowSettingsPanel, out ProcessNameLabel, "Process name:", out ProcessNameTextBox);
            Check(WindowSettingsPanel, out AutoInjectorCB, "Inject automatically");
            Row(WindowSettingsPanel, out AutoInjectorDelayL, "Search delay (ms):", out AutoInjectorDelayTB);
            Row(WindowSettingsPanel, out InjectedDllNameLabel, "Library name:", out InjectedDllNameBox);
            Check(WindowSettingsPanel, out AutoInjectOnLaunchCheckBox, "Inject on launch");
            Heading(LauncherMenuPanel, out LibrariesSettingsLabel, "Libraries");
            Box(LauncherMenuPanel, out LibrariesSettingsPanel);
            Check(LibrariesSettingsPanel, out LoadAddLibrariesCB, "Load additional libraries");
            Row(LibrariesSettingsPanel, out AddLibPathLabel, "Libraries folder:", out AddLibPathTextBox);
            Put(LibrariesSettingsPanel, out AddLibPathButton, "Browse...", 480, AddLibPathTextBox.Top, 100).Click += AddLibPathButton_Click;
            Separator(out SeparatorPanel_6);
            #endregion

            #region CREDITS
            Section(out CreditsOptionLabel, "Credits", out CreditsMenuPanel);
            Put(CreditsMenuPanel, out CreditsOptionCreditsLabel, "Thanks to everyone who tested the add-on and reported problems.", 10, 5, 720);
            // Tall enough that the Credits menu button can scroll this section to the top.
            CreditsMenuPanel.Height = 660;
            Separator(out EndOfProgramSeparator);
            #endregion

            foreach (FieldInfo field in typeof(ChildForm).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
            {
                if (field.GetValue(this) is Control control && control != mainForm)
                    control.Name = field.Name;
            }

            Init_AllListBoxes();
            KeyBindsMenuLabelY = KeyBindsMenuLabel.Top;
            HotkeysMenuLabelY = HotkeysMenuLabel.Top;
            SettingsMenuLabelY = SettingsMenuLabel.Top;
            InterfaceMenuLabelY = InterfaceMenuLabel.Top;
            MessagesMenuLabelY = MessagesMenuLabel.Top;
            LauncherMenuLabelY = LauncherMenuLabel.Top;
            CreditsLocationY = CreditsOptionLabel.Top;
            ResumeLayout(false);
        }

        /// <summary>
        /// Below the parent's lowest child.
        /// </summary>
        private static int NextY(Control parent)
        {
            int y = 0;
            foreach (Control control in parent.Controls)
                y = Math.Max(y, control.Bottom + 5);
            return y;
        }

        /// <summary>
        /// Creates a control with its caption at the given place.
        /// </summary>
        private static T Put<T>(Control parent, out T control, string text, int x, int y, int width) where T : Control, new()
        {
            control = new T { Text = text, Location = new Point(x, y), Width = width };
            Add(parent, control);
            return control;
        }

        /// <summary>
        /// Adds the control; the panels that hold it grow to hold it.
        /// </summary>
        private static void Add(Control parent, Control control)
        {
            parent.Controls.Add(control);
            for (Control panel = parent; panel is Panel; panel = panel.Parent)
                panel.Height = NextY(panel);
        }

        private void Section(out Label label, string text, out Panel panel)
        {
            Put(this, out label, text, 10, NextY(this), 770).Font = new Font(Font.FontFamily, 14f, FontStyle.Bold);
            label.Height = 30;
            Box(this, out panel);
        }

        private static void Heading(Control parent, out Label label, string text)
        {
            Put(parent, out label, text, 10, NextY(parent), 500);
            label.Font = new Font(label.Font, FontStyle.Bold);
        }

        private void Box(Control parent, out Panel panel)
        {
            panel = new Panel { Location = new Point(10, NextY(parent)), Size = new Size(parent == this ? 770 : parent.Width - 20, 5) };
            Add(parent, panel);
        }

        private void Separator(out Panel panel)
        {
            panel = new Panel { Location = new Point(10, NextY(this)), Size = new Size(770, 2), BorderStyle = BorderStyle.FixedSingle };
            Add(this, panel);
        }

        private static void Check(Control parent, out CheckBox box, string text)
        {
            Put(parent, out box, text, 10, NextY(parent), 400);
        }

        /// <summary>
        /// A label and its control side by side on the parent's next row.
        /// </summary>
        private static void Row<T>(Control parent, out Label label, string text, out T control, string caption = "") where T : Control, new()
        {
            int y = NextY(parent);
            Put(parent, out label, text, 10, y + 4, 250);
            Put(parent, out control, caption, 270, y, 200);
        }

        private void Bind(Control parent, out Label label, string text, out Button button)
        {
            Row(parent, out label, text, out button);
            WireBind(button);
        }

        private void WireBind(Button button)
        {
            button.MouseDown += VKeyText_MouseDown;
            button.KeyDown += VKeyText_KeyDown;
            button.MouseWheel += VKeyText_MouseWheel;
            button.PreviewKeyDown += VKeyText_PreviewKeyDown;
        }

        private void Toggle(Control parent, out Label label, string text, out Button button)
        {
            Row(parent, out label, text, out button, "Off");
            button.Click += ChangeButtonMode;
        }

        /// <summary>
        /// A colour button and its reset button; the colour button starts with the colour that
        /// its reset gives.
        /// </summary>
        private void Colour(Control parent, out Label label, string text, out Button button, out Button reset)
        {
            Row(parent, out label, text, out button);
            button.Width = 100;
            button.Click += ColourPickerSetColour;
            Put(parent, out reset, "Reset", 380, button.Top, 90).Click += ColourPickerClearColour;
            ColourPickerClearColour(reset, EventArgs.Empty);
        }

        /// <summary>
        /// One cell of a key grid: the bind button with its check box below it.
        /// </summary>
        private void Key(Panel panel, int x, int y, out Button button, out CheckBox box, string boxText = "Smart cast")
        {
            Put(panel, out button, "", 10 + x * 120, 5 + y * 60, 110);
            Put(panel, out box, boxText, 10 + x * 120, 32 + y * 60, 110);
            WireBind(button);
        }

        private static void Choose(ComboBox box, params string[] items)
        {
            box.DropDownStyle = ComboBoxStyle.DropDownList;
            box.Items.AddRange(items);
            box.SelectedIndex = 0;
        }
    }
}
