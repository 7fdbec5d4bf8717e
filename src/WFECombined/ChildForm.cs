/*
 * Declares the state of a settings UserControl as fields only. The fields are Windows Forms
 * controls, grouped by #region into key binds, hotkeys, settings, messages, launcher, credits,
 * default keys and interface sections, plus a few plain values. No field here creates its control,
 * so every reference field is null until something assigns it. The bool and int fields start at
 * false or 0, except IsAddMSG, which starts true. Because the class is partial, other declarations
 * of ChildForm share these fields, and the public ones can also be reached from other classes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace WFECombined
{
    /// <summary>
    /// This class handles the settings and the extended user interface
    /// </summary>
    public partial class ChildForm : UserControl
    {

#region VISUAL
        #region USERCONTROLS
        /// <summary>
        /// Public and without an initializer, so it is null until assigned, and any access through
        /// it before then throws a NullReferenceException.
        /// </summary>
        public WFEForm mainForm;
        private ToolTip ToolTipControl;
        private ColorDialog ColorPicker;
        /// <summary>
        /// Despite its name this is an OpenFileDialog, so it selects files; the field typed for
        /// folders is FolderBrowserDialog, declared next.
        /// </summary>
        private OpenFileDialog FileBrowserDialog;
        /// <summary>
        /// The field has the same name as its type. C# allows this: inside the class the bare name
        /// binds to the field, and a member lookup that only makes sense on the type still resolves
        /// to the type.
        /// </summary>
        private FolderBrowserDialog FolderBrowserDialog;
        /// <summary>
        /// A single ListViewItem reference, not a collection, so it can hold only one item at a
        /// time.
        /// </summary>
        private ListViewItem listViewItem;
        #endregion

        #region KEYBINDS
        /// <summary>
        /// This label and the other menu labels declared public can be read or changed from other
        /// classes; DefaultKeysMenuLabel, SpellBookKeysMenuLabel and ShopsKeysMenuLabel are
        /// private.
        /// </summary>
        public Label KeyBindsMenuLabel;
        private Panel KeyBindsMenuPanel;
        /// <summary>
        /// Ability slot CheckBoxes are named A_X{column}Y{row}, with columns 0 to 3 and rows 0 to
        /// 2, giving twelve. Each one pairs with the A_ Button of the same coordinates below.
        /// Declaration order is not grid order, so find a slot by its name, not by its position in
        /// this list.
        /// </summary>
        private CheckBox A_X3Y2_IsSmartBox;
        private CheckBox A_X2Y2_IsSmartBox;
        private CheckBox A_X1Y2_IsSmartBox;
        private CheckBox A_X3Y1_IsSmartBox;
        private CheckBox A_X2Y1_IsSmartBox;
        private CheckBox A_X1Y1_IsSmartBox;
        /// <summary>
        /// Item slot CheckBoxes use only columns 0 and 1 over rows 0 to 2, six in all, each
        /// matching an I_ Button with the same coordinates.
        /// </summary>
        private CheckBox I_X1Y2_IsSmartBox;
        private CheckBox I_X0Y2_IsSmartBox;
        private CheckBox I_X1Y1_IsSmartBox;
        private CheckBox I_X0Y1_IsSmartBox;
        private CheckBox I_X1Y0_IsSmartBox;
        private CheckBox I_X0Y0_IsSmartBox;
        private CheckBox A_X3Y0_IsSmartBox;
        private CheckBox A_X2Y0_IsSmartBox;
        private CheckBox A_X1Y0_IsSmartBox;
        private CheckBox A_X0Y0_IsSmartBox;
        private CheckBox A_X0Y1_IsSmartBox;
        private CheckBox A_X0Y2_IsSmartBox;
        private Label KeyBindsItemsLabel;
        private Label KeyBindsAbilitiesLabel;
        /// <summary>
        /// The six item Buttons and twelve ability Buttons mirror the CheckBoxes above one to one.
        /// Keeping the pairs complete means declaring both a Button and a CheckBox for any
        /// coordinate.
        /// </summary>
        private Button I_X1Y2_Button;
        private Button I_X0Y2_Button;
        private Button I_X1Y1_Button;
        private Button I_X0Y1_Button;
        private Button I_X1Y0_Button;
        private Button I_X0Y0_Button;
        private Button A_X3Y2_Button;
        private Button A_X2Y2_Button;
        private Button A_X1Y2_Button;
        private Button A_X0Y2_Button;
        private Button A_X3Y1_Button;
        private Button A_X2Y1_Button;
        private Button A_X1Y1_Button;
        private Button A_X0Y1_Button;
        private Button A_X3Y0_Button;
        private Button A_X2Y0_Button;
        private Button A_X1Y0_Button;
        private Button A_X0Y0_Button;
        private Label A_SelfCastKeyL;
        private Label A_AutoCastKeyL;
        /// <summary>
        /// These two buttons are declared in the opposite order to their labels just above; they
        /// pair by the AutoCast and SelfCast parts of their names, not by position.
        /// </summary>
        private Button A_AutoCastKeyB;
        private Button A_SelfCastKeyB;
        /// <summary>
        /// Public, unlike its label. As a TextBox it holds the delay as text, so any number has to
        /// be parsed from it.
        /// </summary>
        public TextBox A_MAutoCastDelayTextBox;
        private Label A_MAutoCastDelayLabel;
        #region ToolTips
        /// <summary>
        /// Both lists are typed List&lt;object&gt;, so their elements are not known at compile time
        /// to be Buttons or CheckBoxes and need a cast before use. Neither list has an initializer,
        /// so both are null until created.
        /// </summary>
        private List<object> AbilButtons_List;
        private List<object> IsSmartBox_List;
        #endregion
        #endregion

        #region HOTKEYS
        public Label HotkeysMenuLabel;
        /// <summary>
        /// The panel for the HOTKEYS region is named OptionsMenuPanel, and its sub-panels share the
        /// Options prefix, so search by that prefix rather than by Hotkeys.
        /// </summary>
        private Panel OptionsMenuPanel;

        private Panel OptionsUtilityPanel;
        private Label HK_UtilityL;
        private Label Ut_PauseL;
        private Label Ut_UIL;
        private Label Ut_WideScreenL;
        private Label Ut_MouseLockL;
        private Label Ut_WindowModeL;
        private Label Ut_UpdateDataL;
        private Label Ut_ClearMessagesL;
        /// <summary>
        /// This button has the Un_ prefix but pairs with Ut_ClearMessagesL in the utility group, so
        /// a search for Ut_ alone misses it.
        /// </summary>
        private Button Un_ClearMessagesB;
        /// <summary>
        /// The only utility button declared public, so other classes can reach it directly.
        /// </summary>
        public Button Ut_UpdateDataB;
        private Button Ut_UIB;
        private Button Ut_PauseB;
        private Button Ut_WideScreenB;
        private Button Ut_MouseLockB;
        private Button Ut_WindowModeB;
       
       
        /// <summary>
        /// Five Ca_ label and Button pairs are declared here; Ca_HeightL and Ca_HeightB carry the
        /// same prefix but are declared under TOOLTIP_SETTINGS.
        /// </summary>
        private Panel OptionsCameraPanel;
        private Label HK_CameraL;
        private Label Ca_OverrideL;
        private Label Ca_RestoreL;
        private Label Ca_RotationL;
        private Label Ca_DistanceL;
        private Label Ca_TiltL;
        private Button Ca_RotationB;
        private Button Ca_DistanceB;
        private Button Ca_TiltB;
        private Button Ca_RestoreB;
        private Button Ca_OverrideB;
       

        /// <summary>
        /// Four Un_ label and Button pairs are declared here; Un_MoveCameraB and Un_MoveCameraL,
        /// under RECENTLY_ADDED, use the same prefix.
        /// </summary>
        private Panel OptionsUnitPanel;
        private Label HK_UnitL;
        private Button Un_SelectB;
        private Label Un_SaveL;
        private Label Un_AutoSelectL;
        private Label Un_ClearL;
        private Button Un_ClearB;
        private Button Un_AutoSelectB;
        private Button Un_SaveB;
        private Label Un_SelectL;
        #endregion

        #region SETTINGS
        public Label SettingsMenuLabel;
        private Panel ModificationsMenuPanel;
        /// <summary>
        /// A TextBox like the other numeric entries in this region, so its value is text until
        /// parsed.
        /// </summary>
        private TextBox FPSLimit;
        private TextBox CUI_RefreshTime_TB;
        private Label FarZLabel;
        private Button ResetNPHPCButton;
        private Button ResetEHPCButton;
        private Button ResetAHPCButton;
        private Button ResetYHPCButton;
        private Button PassiveHPBarColourButton;
        private Label PassiveHPBarL;
        private Button EnemyHPBarColourButton;
        private Button AllyHPBarColourButton;
        private Label EnemyHPBarL;
        private Label AllyHPBarColourL;
        private Label HealthColourLabel;
        private Button HealthBarColourButton;
        private Button ResetNAHPCButton;
        private Button AggressiveHPBarColourButton;
        private Label AggressiveHPBarL;
        private Button FPSLimitStatusButton;
        private Label FPSStatusLabel;
        private CheckBox DisplaySettingsCB;
        private CheckBox LegacyConfigBox;
        private CheckBox MapSizeLimitBox;
        private CheckBox CustomAttackTipBox;
        private CheckBox EnforceHotkeysBox;
        private Label ActionDelayLabel;
        private CheckBox MPRegenBox;
        private CheckBox ManaBarBox;
        private TextBox RMCDelayTextBox;
        private CheckBox CameraStepsCheckBox;
        private CheckBox InstantRMCCheckBox;
        private CheckBox AutoCastCheckBox;
        private TextBox GameStartTextBox;
        private Label GameStartDelayLabel;
        private TextBox BattleNetDelayTextBox;
        private TextBox LANDelayTextBox;
        private Label BattleNetDelayLabel;
        private Label LANDelayLabel;
        private CheckBox DelaySettingsCB;
        private TextBox PitchStepBox;
        private TextBox YawStepBox;
        private Label PitchStepLabel;
        private Label YawStepLabel;
        private CheckBox BLPLimitCheck;
        private TextBox HeightStepTextBox;
        private Label HeightStepLabel;
        private CheckBox SinglePlayerPauseCheck;
        private CheckBox MouseLockCheck;
        private CheckBox WidescreenCheck;
        /// <summary>
        /// FarZTextBox and FarZLabel are declared in this region, while the similar FogZTextBox and
        /// FogZLabel are under USER_INTERFACE.
        /// </summary>
        private TextBox FarZTextBox;
        /// <summary>
        /// CUI_ fields are spread over several regions: CUI_RefreshTime_TB here, CUI_TextSize_L and
        /// CUI_TextSize_TB under TOOLTIP_SETTINGS, and four CUI_ CheckBoxes under RECENTLY_ADDED.
        /// Gather them by prefix, not by region.
        /// </summary>
        private Button CUI_ShadowColourClear_B;
        private Button CUI_TextColourClear_B;
        private Button CUI_ShadowColour_B;
        private Label CUI_ShadowColour_L;
        private Label CUI_TextColour_L;
        private Button CUI_TextColour_B;
        private CheckBox CUI_IsEnabled_CB;
        private Label CUI_RefreshTime_L;
        private Label FrameLimitLabel;
        #endregion

        #region MESSAGES
        public Label MessagesMenuLabel;
        private Panel MessagesMenuPanel;
        private CheckBox SendToAllCheckBox;
        private Button DeleteQuickMSG_Button;
        private Button AddQuickMSG_Button;
        /// <summary>
        /// A RichTextBox rather than a TextBox; its Text property gives the plain characters,
        /// without formatting.
        /// </summary>
        private RichTextBox MessageTextBox;
        private Label MSGHotkeyLabel;
        private Button MSGHotKeyButton;
        private Label MSGMessageLabel;
        /// <summary>
        /// Its two ColumnHeader fields, HotKeysColumn and TextColumn, are declared right after it.
        /// </summary>
        private ListView MSGList;
        private ColumnHeader HotKeysColumn;
        private ColumnHeader TextColumn;

        #endregion

        #region LAUNCHER
        public Label LauncherMenuLabel;
        private Panel LauncherMenuPanel;
        private Label GameSettingsLabel;
        private Panel GameSettingsMenuPanel;
        private Button SetGamePathButton;
        private Label GamePathLabel;
        /// <summary>
        /// These launcher TextBoxes are public, so the game path, arguments, process name, library
        /// path and DLL name can be read as strings by other classes.
        /// </summary>
        public TextBox LaunchArgumentsTextBox;
        public TextBox GamePathTextBox;
        private Label LaunchArgumentsLabel;
        private Label InjectorSettingsLabel;
        private Panel WindowSettingsPanel;
        public TextBox ProcessNameTextBox;
        private Label ProcessNameLabel;
        private Label LibrariesSettingsLabel;
        private Panel LibrariesSettingsPanel;
        private Button AddLibPathButton;
        /// <summary>
        /// This CheckBox and AutoInjectorCB further down are separate public controls, and their
        /// Checked values do not depend on each other.
        /// </summary>
        public CheckBox AutoInjectOnLaunchCheckBox;
        private Label InjectedDllNameLabel;
        public TextBox InjectedDllNameBox;
        public TextBox AddLibPathTextBox;
        private Label AddLibPathLabel;



        #endregion

        #region CREDITS
        public Label CreditsOptionLabel;


        /// <summary>
        /// Separator panels 1, 2, 3, 5 and 6 are declared here, and SeparatorPanel_4 under
        /// USER_INTERFACE, so the numbering does not follow region order.
        /// </summary>
        private Panel SeparatorPanel_1;
        private Panel SeparatorPanel_2;
        private Panel SeparatorPanel_3;
        private Panel SeparatorPanel_5;

        private Panel SeparatorPanel_6;

        private Label CustomIndicatorsMenuLabel;
        private Label DrawAttackOnHoverKeyLabel;
        /// <summary>
        /// The attack indicator key buttons are declared under CREDITS, apart from the spell area
        /// buttons under HIGHLIGHT_SETTINGS and the sight buttons under USER_INTERFACE.
        /// </summary>
        private Button DrawAttackOnHoverKeyButton;
        private Label DrawAttackKeyLabel;
        private Button DrawAttackKeyButton;
        private Panel CreditsMenuPanel;
        private Label CreditsOptionCreditsLabel;
        #endregion

        #region DEFAULT_KEYS
        /// <summary>
        /// Private, unlike most top-level menu labels, and no matching ...Y field exists for it in
        /// the GOBAL_LOCATION region.
        /// </summary>
        private Label DefaultKeysMenuLabel;
        private Panel DefaultKeyBindsMenuPanel;

        private Label KeysExtendedSectionL;

        private Panel KeyBindsAddOptionsPanel;
        /// <summary>
        /// The NS_ and SA_ groups repeat the ability layout. Each has twelve Buttons and twelve
        /// CheckBoxes over X0 to X3 and Y0 to Y2, declared with Buttons and CheckBoxes interleaved.
        /// </summary>
        private Button NS_X0Y0_Button;
        private Button NS_X1Y0_Button;
        private CheckBox NS_X3Y2_IsSmartBox;
        private Button NS_X2Y0_Button;
        private CheckBox NS_X2Y2_IsSmartBox;
        private Button NS_X3Y0_Button;
        private CheckBox NS_X1Y2_IsSmartBox;
        private Button NS_X0Y1_Button;
        private CheckBox NS_X3Y1_IsSmartBox;
        private Button NS_X1Y1_Button;
        private CheckBox NS_X2Y1_IsSmartBox;
        private Button NS_X2Y1_Button;
        private CheckBox NS_X1Y1_IsSmartBox;
        private Button NS_X3Y1_Button;
        private Button NS_X0Y2_Button;
        private Button NS_X1Y2_Button;
        private Button NS_X2Y2_Button;
        private Button NS_X3Y2_Button;
        private CheckBox NS_X3Y0_IsSmartBox;
        private CheckBox NS_X2Y0_IsSmartBox;
        private CheckBox NS_X1Y0_IsSmartBox;
        private CheckBox NS_X0Y0_IsSmartBox;
        private CheckBox NS_X0Y1_IsSmartBox;
        private CheckBox NS_X0Y2_IsSmartBox;
        private Label KeysConfLabel;
        private Panel OtherKeysMenuPanel;
        private Button SA_X0Y0_Button;
        private Button SA_X1Y0_Button;
        private CheckBox SA_X3Y2_IsSmartBox;
        private Button SA_X2Y0_Button;
        private CheckBox SA_X2Y2_IsSmartBox;
        private Button SA_X3Y0_Button;
        private CheckBox SA_X1Y2_IsSmartBox;
        private Button SA_X0Y1_Button;
        private CheckBox SA_X3Y1_IsSmartBox;
        private Button SA_X1Y1_Button;
        private CheckBox SA_X2Y1_IsSmartBox;
        private Button SA_X2Y1_Button;
        private CheckBox SA_X1Y1_IsSmartBox;
        private Button SA_X3Y1_Button;
        private Button SA_X0Y2_Button;
        private Button SA_X1Y2_Button;
        private Button SA_X2Y2_Button;
        private Button SA_X3Y2_Button;
        private CheckBox SA_X3Y0_IsSmartBox;
        private CheckBox SA_X2Y0_IsSmartBox;
        private CheckBox SA_X1Y0_IsSmartBox;
        private CheckBox SA_X0Y0_IsSmartBox;
        private CheckBox SA_X0Y1_IsSmartBox;
        private CheckBox SA_X0Y2_IsSmartBox;

        #endregion

        #region INTERFACE

        #region HIGHLIGHT_SETTINGS
        private Label DrawBoundSpellKeyLabel;
        private Button DrawSpellAoEKeyButton;
        private Label DrawSpellAoEOnHoverKeyLabel;
        private Button DrawSpellAoEOnHoverKeyButton;
        /// <summary>
        /// CustomIndicatorColours is a CheckBox. The colour Buttons and their reset Buttons are
        /// separate fields, so checking it does not change their state by itself.
        /// </summary>
        private CheckBox CustomIndicatorColours;
        private Button ResetSpellAoEIndicatorColourButton;
        private Button ResetAttackIndicatorColourButton;
        private Button SpellAoEIndicatorColourButton;
        private Label SpellAoEIndicatorColourLabel;
        private Label AttackIndicatorColourLabel;
        private Button AttackIndicatorColourButton;
        #endregion

        #region USER_INTERFACE
        public Label InterfaceMenuLabel;
        private Panel InterfaceMenuPanel;
        private Panel SeparatorPanel_4;

        /// <summary>
        /// These sixteen Is... CheckBoxes, and IsMinimapButtonsBox after CustomIndicatorsPanel,
        /// each keep a single on or off value in Checked.
        /// </summary>
        private CheckBox IsCustomUIDraw;
        private CheckBox IsBlackBarsBox;
        private CheckBox IsAttachTooltip;
        private CheckBox IsItemBarBox;
        private CheckBox IsAbilityBarBox;
        private CheckBox IsTimeOfDayIndicatorBox;
        private CheckBox IsInventoryCover;
        private CheckBox IsHeroBarBox;
        private CheckBox IsPeonBarBox;
        private CheckBox IsPortraitBox;
        private CheckBox IsSimpleConsoleBox;
        private CheckBox IsResourceBarBox;
        private CheckBox IsUpperMenuBarBox;
        private CheckBox IsMiniMapBox;
        private CheckBox IsInfoBarBox;
        private CheckBox IsTooltipBox;
        private Panel CustomIndicatorsPanel;
        private CheckBox IsMinimapButtonsBox;
        private Button ResetSightIndicatorColourButton;
        private Button SightIndicatorColourButton;
        private Label SightIndicatorColourLabel;
        private Button DrawSightKeyButton;
        private Label DrawSightKeyLabel;
        private CheckBox LoadingNotificationBox;
        private Label FogZLabel;
        private TextBox FogZTextBox;

        #endregion

        #region TOOLTIP_SETTINGS

        /// <summary>
        /// Despite its name, the TOOLTIP_SETTINGS region also holds camera, mana bar, DD_, utility
        /// and injector controls, so its name does not bound its contents.
        /// </summary>
        private CheckBox ExtendedDefenseTipBox;
        private CheckBox CustomDefenseTipBox;
        private CheckBox HPRegenBox;
        private CheckBox ExtendedAttackTipBox;
        private Panel EndOfProgramSeparator;

        private TextBox DistanceStepTextBox;
        private Label DistanceStepLabel;
        private Label Ca_HeightL;
        private Button Ca_HeightB;
        private Button ManaBarColourButton;
        private Button ResetMPCButton;
        private Label ManaBarHeightLabel;
        private TextBox ManaBarHeightTextBox;
        private Label HPCHeightLabel;
        private TextBox HPCHeightTextBox;
        private Label ManaBarColourLabel;
        private Label ManaBarHeroOnlyLabel;
        private Button ManaBarHeroOnlyButton;
        private CheckBox WriteMagicResistBox;
        private CheckBox BorderlessCheckBox;
        private Label A_HeroOnlyLabel;
        private Button A_HeroOnlyButton;

        /// <summary>
        /// The DD_ group has an enable CheckBox, two colour Buttons each with a clear Button, seven
        /// TextBoxes whose numbers must be parsed from text, and a HeroOnly Button. Its four Draw
        /// CheckBoxes are independent CheckBoxes, not RadioButtons, so any combination of them can
        /// be checked at once.
        /// </summary>
        private CheckBox DD_IsEnabledCB;
        private Button DD_PhysColourB;
        private Label DD_PhysColourL;
        private Label DD_MagicalColourL;
        private Button DD_MagicalColourB;
        private Button DD_MagicalColourClearB;
        private Button DD_PhysColourClearB;
        private TextBox DD_MagicalOffsetT;
        private Label DD_MagicalOffsetL;
        private TextBox DD_PhysicalOffsetT;
        private Label DD_PhysicalOffsetL;
        private TextBox DD_DurationT;
        private Label DD_DurationL;
        private TextBox DD_SizeT;
        private Label DD_SizeL;
        private TextBox DD_SpeedT;
        private Label DD_SpeedL;
        private TextBox DD_AngleT;
        private Label DD_AngleL;
        private TextBox DD_HeightT;
        private Label DD_HeightL;
        private Label DD_HeroOnlyL;
        private Button DD_HeroOnlyB;
        private CheckBox DD_DrawMyCB;
        private CheckBox DD_DrawAllyCB;
        private CheckBox DD_DrawEnemyCB;
        private CheckBox DD_DrawAllCB;
        /// <summary>
        /// As with clearing messages, the chat clear label has the Ut_ prefix but its button is
        /// Un_ClearChatB.
        /// </summary>
        private Label Ut_ClearChatL;
        private Button Un_ClearChatB;
        private Label Ut_ToggleMultiboardL;
        private Button Ut_ToggleMultiboardB;
        private Label Ut_ShowHideMultiboardL;
        private Button Ut_ShowHideMultiboardB;
        private TextBox RefreshRateTB;
        private Label RefreshRateL;
        private Label CUI_TextSize_L;
        private TextBox CUI_TextSize_TB;
        private CheckBox IsShowLeaderboard;
        private CheckBox IsShowMultiboard;
        private Button FPSAdvancedInfoB;
        private Label FPSAdvancedInfoL;
        private CheckBox LoadAddLibrariesCB;
        /// <summary>
        /// Public together with AutoInjectorDelayTB, so both the on or off state and the delay text
        /// are reachable from other classes; the delay stays text until parsed.
        /// </summary>
        public CheckBox AutoInjectorCB;
        private Label AutoInjectorDelayL;
        public TextBox AutoInjectorDelayTB;
        private Label ManaTextColourL;
        private Button ManaTextColourB;
        private Button ResetManaTextColourB;

        #endregion


        #endregion

        #region RECENTLY_ADDED

        /// <summary>
        /// Most entries in this region pair a Button with a Label of the same stem, such as
        /// FPSActiveInLobbyB with FPSActiveInLobbyL, or VSyncB with VSyncL.
        /// </summary>
        private Button FPSActiveInLobbyB;
        private Label FPSActiveInLobbyL;
        private CheckBox CustomHealthManaTextCB;
        private CheckBox CustomBarsCB;
        private Label HealthTextColourL;
        private Button HealthTextColourB;
        private Button ResetHealthTextColourB;
        private CheckBox HealthBarCB;
        private CheckBox CustomBarsIsExtendedCB;
        private CheckBox CustomBarsIsPlayerColour;
        private CheckBox HealthColoursBox;
        private CheckBox IsHealthManaShort;
        private CheckBox HeroOverheadTipCB;
        private CheckBox UpgradedUICB;
        private CheckBox HP_MP_TruncateDigitsCB;
        private CheckBox IsReplayPanelCB;
        private CheckBox IsAllyAbilityBarCB;
        private CheckBox BUI_IsUpgraded_CB;
        private CheckBox BUI_IsEnabled_CB;
        private CheckBox BUI_DrawDuration_CB;
        private CheckBox IsHealtManaPercentCB;
        private Button FPSUnlockFrameBufferB;
        private Label FPSUnlockFrameBufferL;
        private Button EnableDirectX9B;
        private Label EnableDirectX9L;
        private Button VSyncB;
        private Label VSyncL;
        private Button RefreshGraphicsSettingsB;
        private Button Un_MoveCameraB;
        private Label Un_MoveCameraL;
        private CheckBox CUI_OverrideIndicator_CB;
        /// <summary>
        /// CUI_ShowIndocator_CB is spelled this way in the field name, so search for that spelling
        /// when looking for its uses.
        /// </summary>
        private CheckBox CUI_ShowIndocator_CB;
        private CheckBox CUI_DisplayTime_CB;
        private CheckBox CUI_DisplayMinutes_CB;
        private CheckBox BUI_ShowIndicator_CB;
        private CheckBox BUI_EnableFade_CB;
        private Label BUI_TextSize_L;
        private TextBox BUI_TextSize_TB;
        private TextBox BUI_RefreshTime_TB;
        private Label BUI_RefreshTime_L;
        private CheckBox BUI_DrawAuraDuration_CB;
        private Panel UpgradedUI_Panel;
        private Panel BuffUI_Panel;
        private Panel CooldownUI_Panel;
        private Panel UI_Mod_Panel;
        /// <summary>
        /// A public ComboBox: SelectedIndex is -1 while nothing is chosen. UP_UI_AutoAspectRatio_CB
        /// is a separate CheckBox with its own Checked value.
        /// </summary>
        public ComboBox UP_UI_AspectRatio_CBox;
        private Label UP_UI_AspectRatio_L;
        private Panel Settings_General_Panel;
        private CheckBox UP_UI_AutoAspectRatio_CB;
        private CheckBox Settings_FastMenu_CB;
        private Panel Settings_CustomHealthMana_Panel;
        private Panel Settings_CustomBars_Panel;
        private Panel Settings_Display_Panel;
        private Panel Settings_Camera_Panel;
        private Panel Settings_Misc_Panel;
        private Panel DD_Panel;
        private CheckBox UI_Mod_SlimMouse_CB;
        private Button Graphics_AutoUpdateB;
        private Label Graphics_AutoUpdateL;
        private Panel SB_AL_Panel;
        private Label SpellBookKeysMenuLabel;
        private Panel NU_SH_Panel;
        private Label ShopsKeysMenuLabel;
        private Label KeysHeroesSectionL;
        private Panel KeysHeroesSectionPanel;
        private Panel HeroesButtonsPanel;
        private Button Hero_1_Button;
        private CheckBox Hero_1_CheckBox;
        private Button Hero_4_Button;
        private CheckBox Hero_4_CheckBox;
        private Button Hero_3_Button;
        private CheckBox Hero_3_CheckBox;
        private Button Hero_2_Button;
        private CheckBox Hero_2_CheckBox;
        private Button Hero_5_Button;
        private CheckBox Hero_5_CheckBox;
        private Button Hero_7_Button;
        private CheckBox Hero_7_CheckBox;
        private Button Hero_6_Button;
        private CheckBox Hero_6_CheckBox;
        private Panel Keys_Items_Panel;
        private Panel Keys_Abilities_Panel;
        private Label Heroes_CameraMoveTimeoutL;
        /// <summary>
        /// Public so other classes can read the camera timeout text and the camera control choice;
        /// the timeout is text until parsed.
        /// </summary>
        public TextBox Heroes_CameraMoveTimeoutTB;
        private Label Heroes_CameraControl_L;
        public ComboBox Heroes_CameraControl_ComboBox;
        private CheckBox Heroes_Binds_Section_CB;
        /// <summary>
        /// The name ends in CB, but the field is a TextBox, so it holds text, not a Checked state.
        /// </summary>
        private TextBox CustomBarsMaxWidthCB;
        private Label CustomBarsMaxWidthL;
        private Label CustomBarsWidthModeL;
        private Label HB_BarColourModeL;
        private Button OccupyBarColourResetB;
        private Button OccupyBarColourB;
        private Label OccupyBarColourL;
        private TextBox OccupyBarHeightTB;
        private Label OccupyBarHeightL;
        private CheckBox OccupyBarCB;
        /// <summary>
        /// There are two pairs of ComboBoxes with near-identical names: CustomBarsWidthModeCBox and
        /// CustomBarsWidthModeCB, and HP_BarColourModeCBox and HP_BarColourModeCB. All four are
        /// distinct public fields, so setting one of a pair leaves the other unchanged; match the
        /// exact name when editing.
        /// </summary>
        public ComboBox CustomBarsWidthModeCBox;
        public ComboBox HP_BarColourModeCBox;
        public ComboBox CustomBarsWidthModeCB;
        public ComboBox HP_BarColourModeCB;

        #endregion

        /// <summary>
        /// Both fields are static, so each holds one value shared by every ChildForm instance, and
        /// an assignment made through one instance is seen by all.
        /// </summary>
        public static Button LastButton;
        public static TextBox LastTextBox;
        /// <summary>
        /// Typed by the full name System.ComponentModel.IContainer and explicitly null, so it holds
        /// nothing until an instance is assigned.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Public and false at construction, so other classes can read or set it.
        /// </summary>
        public bool IsHideToTray = false;

        /// <summary>
        /// No initializer, so it is null until assigned.
        /// </summary>
        public string pLanguageText;
        /// <summary>
        /// Private and false at construction.
        /// </summary>
        private bool IsLoaded = false;
        /// <summary>
        /// Starts true: the quick-message editor is in add mode until a row is selected.
        /// </summary>
        private bool IsAddMSG = true;

        #region GOBAL_LOCATION
        /// <summary>
        /// Seven public int fields, one for each public menu label by name (the credits one is
        /// named CreditsLocationY). All start at 0 until assigned.
        /// </summary>
        public int KeyBindsMenuLabelY = 0;
        public int HotkeysMenuLabelY = 0;
        public int SettingsMenuLabelY = 0;
        public int InterfaceMenuLabelY = 0;
        public int MessagesMenuLabelY = 0;
        public int LauncherMenuLabelY = 0;
        public int CreditsLocationY = 0;
        #endregion
#endregion
    }
}
