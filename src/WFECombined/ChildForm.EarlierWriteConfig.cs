/*
 * Saves the control's current settings to a text file as an INI-style list of "[SECTION]" headers
 * and "KEY = value" lines, read straight from the form's check boxes, text boxes and buttons. The
 * one method holds no state of its own; it reads the live UI and formats each value inline. Check
 * boxes go through Module1.BoolToSysStr, colour buttons go through
 * Module1.GetButtonBackColourARGB, and text boxes and key buttons are written as their raw Text.
 * Lines starting with ";" are decorative separators, and each section ends with an empty line.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace WFECombined
{
    public partial class ChildForm : UserControl
    {
        #region Configuration Settings
        /// <summary>
        /// Writes one snapshot of the UI to Path. It reads only controls and fields and changes
        /// none of them, so calling it twice in a row gives the same file if nothing was edited in
        /// between. It does no validation: whatever text a box holds, even empty or non-numeric, is
        /// written verbatim after "KEY = ". It also catches nothing, so any I/O error reaches the
        /// caller.
        /// </summary>
        public void WriteConfig(string Path)
        {
            // This StreamWriter constructor creates the file or overwrites an existing one with
            // UTF-8 text, so any earlier content at Path is lost as soon as it opens. A bad or
            // locked path throws here, before anything is written.
            using var Writer = new StreamWriter(Path);

            // Key names repeat across sections (ISENABLED, SHOWREGEN, COLOUR, HEIGHT, ISHEROONLY
            // and the grid keys), so any reader of this file has to track the current section
            // header, not just the key.
            Writer.WriteLine("[FUNCTIONS]");
            // pLanguageText is a field, not a control, so this value is whatever the field holds
            // at save time.
            Writer.WriteLine("LANGUAGE = " + pLanguageText);
            // IsHideToTray is likewise a member rather than a check box; it goes through the same
            // BoolToSysStr conversion as the check boxes below.
            Writer.WriteLine("ISHIDETOTRAY = " + Module1.BoolToSysStr(IsHideToTray));
            // The FPS-mod flag is taken from DisplaySettingsCB, so the key name and the control
            // name differ; keep them paired if either is renamed.
            Writer.WriteLine("ISFPSMODENABLED = " + Module1.BoolToSysStr(DisplaySettingsCB.Checked));
            // The next three values are button captions, not check states, so the stored value is
            // whatever text the button shows. Changing a caption in the UI changes what is written
            // here.
            Writer.WriteLine("FPSTYPE = " + FPSLimitStatusButton.Text);
            Writer.WriteLine("ISFPSACTIVEINLOBBY = " + FPSActiveInLobbyB.Text);
            Writer.WriteLine("FPSLIMIT = " + FPSLimit.Text);
            Writer.WriteLine("FPSREFRESHRATE = " + RefreshRateTB.Text);
            Writer.WriteLine("FPSADVANCEDINFO = " + FPSAdvancedInfoB.Text);
            Writer.WriteLine("ENFORCEHOTKEYS = " + Module1.BoolToSysStr(EnforceHotkeysBox.Checked));
            Writer.WriteLine("WIDESCREEN = " + Module1.BoolToSysStr(WidescreenCheck.Checked));
            Writer.WriteLine("MOUSELOCK = " + Module1.BoolToSysStr(MouseLockCheck.Checked));
            Writer.WriteLine("SINGLEPLAYERPAUSE = " + Module1.BoolToSysStr(SinglePlayerPauseCheck.Checked));
            Writer.WriteLine("BLPLIMITREMOVAL = " + Module1.BoolToSysStr(BLPLimitCheck.Checked));
            Writer.WriteLine("AUTOCAST = " + Module1.BoolToSysStr(AutoCastCheckBox.Checked));
            // The auto-cast mouse delay is free text from a text box, stored as typed, for example
            // "50" or an empty string.
            Writer.WriteLine("AUTOCASTMOUSEDELAY = " + A_MAutoCastDelayTextBox.Text);
            Writer.WriteLine("INSTANTRMC = " + Module1.BoolToSysStr(InstantRMCCheckBox.Checked));
            Writer.WriteLine("CUSTOMATTACKTIP = " + Module1.BoolToSysStr(CustomAttackTipBox.Checked));
            Writer.WriteLine("EXTENDEDATTACKTIP = " + Module1.BoolToSysStr(ExtendedAttackTipBox.Checked));
            Writer.WriteLine("CUSTOMDEFENSETIP = " + Module1.BoolToSysStr(CustomDefenseTipBox.Checked));
            Writer.WriteLine("EXTENDEDDEFENSETIP = " + Module1.BoolToSysStr(ExtendedDefenseTipBox.Checked));
            Writer.WriteLine("WRITEMAGICRESIST = " + Module1.BoolToSysStr(WriteMagicResistBox.Checked));
            Writer.WriteLine("REMOVEMAPSIZELIMIT = " + Module1.BoolToSysStr(MapSizeLimitBox.Checked));
            Writer.WriteLine("LEGACYCONFIG = " + Module1.BoolToSysStr(LegacyConfigBox.Checked));
            Writer.WriteLine("LOADINGNOTIFICATION = " + Module1.BoolToSysStr(LoadingNotificationBox.Checked));
            // Each empty WriteLine ends a section with a blank line before the next header. Only
            // the "[...]" lines open sections; the ";" lines do not.
            Writer.WriteLine("");

            Writer.WriteLine("[CUSTOM_HEALTH_MANA]");
            // This ";=====" banner sits inside [CUSTOM_HEALTH_MANA] as a comment line; the closing
            // banner is only written after [CUSTOM_MANA], so it visually groups three sections.
            Writer.WriteLine(";====================Overall Settings==========================");
            Writer.WriteLine("ISENABLED = " + Module1.BoolToSysStr(CustomHealthManaTextCB.Checked));
            Writer.WriteLine("ISSHORT = " + Module1.BoolToSysStr(IsHealthManaShort.Checked));
            Writer.WriteLine("ISDIGITTRUNCATE = " + Module1.BoolToSysStr(HP_MP_TruncateDigitsCB.Checked));
            Writer.WriteLine("");
            // [CUSTOM_HEALTH] and [CUSTOM_MANA] use the same two keys, SHOWREGEN and COLOUR, and
            // are told apart only by their headers.
            Writer.WriteLine("[CUSTOM_HEALTH]");
            Writer.WriteLine("SHOWREGEN = " + Module1.BoolToSysStr(HPRegenBox.Checked));
            // The colour comes from the button's BackColor through
            // Module1.GetButtonBackColourARGB, not from its Text, so the colour picker has to set
            // BackColor for the choice to be saved.
            Writer.WriteLine("COLOUR = " + Module1.GetButtonBackColourARGB(HealthTextColourB));
            Writer.WriteLine("");
            Writer.WriteLine("[CUSTOM_MANA]");
            Writer.WriteLine("SHOWREGEN = " + Module1.BoolToSysStr(MPRegenBox.Checked));
            Writer.WriteLine("COLOUR = " + Module1.GetButtonBackColourARGB(ManaTextColourB));
            Writer.WriteLine(";============================================================");
            Writer.WriteLine("");

            Writer.WriteLine("[COOLDOWNUI]");
            Writer.WriteLine("ISENABLED = " + Module1.BoolToSysStr(CooldownUICheckBox.Checked));
            // SHOWINDICATOR, OVERRIDEINDICATOR and DISPLAYMINUTES are button captions, while
            // REFRESHTIME and TEXTSIZE are text-box contents, each stored as shown.
            Writer.WriteLine("SHOWINDICATOR = " + ShowIndicatorButton.Text);
            Writer.WriteLine("OVERRIDEINDICATOR = " + OverrideIndicatorB.Text);
            Writer.WriteLine("DISPLAYMINUTES = " + DisplayMinutesButton.Text);
            Writer.WriteLine("REFRESHTIME = " + RefreshTimeTextBox.Text);
            Writer.WriteLine("TEXTSIZE = " + CDLabelTextSizeTB.Text);
            Writer.WriteLine("TEXTCOLOUR = " + Module1.GetButtonBackColourARGB(TextColourButton));
            Writer.WriteLine("SHADOWCOLOUR = " + Module1.GetButtonBackColourARGB(ShadowColourButton));
            Writer.WriteLine("");

            // [CUSTOMBARS] holds only the two master switches; the per-bar settings follow in
            // their own [HEALTHBAR] and [MANABAR] sections.
            Writer.WriteLine("[CUSTOMBARS]");
            Writer.WriteLine(";====================Overall Settings==========================");
            Writer.WriteLine("ISENABLED = " + Module1.BoolToSysStr(CustomBarsCB.Checked));
            Writer.WriteLine("ISEXTENDED = " + Module1.BoolToSysStr(CustomBarsIsExtendedCB.Checked));
            Writer.WriteLine("");
            Writer.WriteLine("[HEALTHBAR]");
            Writer.WriteLine("ISENABLED = " + Module1.BoolToSysStr(HealthBarCB.Checked));
            Writer.WriteLine("ISCOLOURENABLED = " + Module1.BoolToSysStr(HealthColoursBox.Checked));
            // HEALTHBAR has five colour keys (your, ally, enemy, neutral aggressive and neutral
            // passive), each read from its own button's back colour.
            Writer.WriteLine("ISPLAYERCOLOUR = " + Module1.BoolToSysStr(CustomBarsIsPlayerColour.Checked));
            Writer.WriteLine("YOURCOLOUR = " + Module1.GetButtonBackColourARGB(HealthBarColourButton));
            Writer.WriteLine("ALLYCOLOUR = " + Module1.GetButtonBackColourARGB(AllyHPBarColourButton));
            Writer.WriteLine("ENEMYCOLOUR = " + Module1.GetButtonBackColourARGB(EnemyHPBarColourButton));
            Writer.WriteLine("NEUTRALAGGRESSIVECOLOUR = " + Module1.GetButtonBackColourARGB(AggressiveHPBarColourButton));
            Writer.WriteLine("NEUTRALPASSIVECOLOUR = " + Module1.GetButtonBackColourARGB(PassiveHPBarColourButton));
            Writer.WriteLine("HEIGHT = " + HPCHeightTextBox.Text);
            Writer.WriteLine("");
            Writer.WriteLine("[MANABAR]");
            Writer.WriteLine("ISENABLED = " + Module1.BoolToSysStr(ManaBarBox.Checked));
            Writer.WriteLine("ISHEROONLY = " + ManaBarHeroOnlyButton.Text);
            Writer.WriteLine("HEIGHT = " + ManaBarHeightTextBox.Text);
            // Unlike HEALTHBAR, the mana bar's ISCOLOURENABLED is the caption of
            // ManaBarColourButton, and the next line reads that same button's back colour for
            // COLOUR. One control therefore supplies two keys.
            Writer.WriteLine("ISCOLOURENABLED = " + ManaBarColourButton.Text);
            Writer.WriteLine("COLOUR = " + Module1.GetButtonBackColourARGB(ManaBarColourButton));
            Writer.WriteLine(";============================================================");
            Writer.WriteLine("");

            Writer.WriteLine("[INDICATORS]");
            // One check box switches custom indicator colours on; the three colours after it are
            // always written, whether that box is checked or not.
            Writer.WriteLine("ISCOLOURENABLED = " + Module1.BoolToSysStr(CustomIndicatorColours.Checked));
            Writer.WriteLine("ATTACKCOLOUR = " + Module1.GetButtonBackColourARGB(AttackIndicatorColourButton));
            Writer.WriteLine("SPELLAOECOLOUR = " + Module1.GetButtonBackColourARGB(SpellAoEIndicatorColourButton));
            Writer.WriteLine("SIGHTRADIUSCOLOUR = " + Module1.GetButtonBackColourARGB(SightIndicatorColourButton));
            Writer.WriteLine("");

            // The damage-draw section mixes three kinds of source: check boxes for the on/off and
            // ally/enemy/own filters, a button caption for ISHEROONLY, and text boxes for the
            // numeric motion and size settings.
            Writer.WriteLine("[DAMAGEDRAW]");
            Writer.WriteLine("ISENABLED = " + Module1.BoolToSysStr(DD_IsEnabledCB.Checked));
            Writer.WriteLine("ISHEROONLY = " + DD_HeroOnlyB.Text);
            Writer.WriteLine("PHYSICALCOLOUR = " + Module1.GetButtonBackColourARGB(DD_PhysColourB));
            Writer.WriteLine("MAGICALCOLOUR = " + Module1.GetButtonBackColourARGB(DD_MagicalColourB));
            // Offsets, height, angle, speed, size and duration are written as raw text, so a value
            // such as "1.5" keeps whatever decimal separator the user typed.
            Writer.WriteLine("PHYSICALOFFSET = " + DD_PhysicalOffsetT.Text);
            Writer.WriteLine("MAGICALOFFSET = " + DD_MagicalOffsetT.Text);
            Writer.WriteLine("HEIGHT = " + DD_HeightT.Text);
            Writer.WriteLine("ANGLE = " + DD_AngleT.Text);
            Writer.WriteLine("SPEED = " + DD_SpeedT.Text);
            Writer.WriteLine("SIZE = " + DD_SizeT.Text);
            Writer.WriteLine("DURATION = " + DD_DurationT.Text);
            Writer.WriteLine("ISALLY = " + Module1.BoolToSysStr(DD_DrawAllyCB.Checked));
            Writer.WriteLine("ISENEMY = " + Module1.BoolToSysStr(DD_DrawEnemyCB.Checked));
            Writer.WriteLine("ISMY = " + Module1.BoolToSysStr(DD_DrawMyCB.Checked));
            Writer.WriteLine("");

            // Every hotkey is stored as its button's caption, so the key name shown on the button
            // is exactly what ends up in the file.
            Writer.WriteLine("[HOTKEYS]");
            Writer.WriteLine("SELFCAST = " + A_SelfCastKeyB.Text);
            Writer.WriteLine("AUTOCAST = " + A_AutoCastKeyB.Text);
            Writer.WriteLine("ISHEROONLY = " + A_HeroOnlyButton.Text);
            Writer.WriteLine("UTILWINDOWMODE = " + Ut_WindowModeB.Text);
            Writer.WriteLine("UTILMOUSELOCK = " + Ut_MouseLockB.Text);
            Writer.WriteLine("UTILWIDESCREEN = " + Ut_WideScreenB.Text);
            Writer.WriteLine("UTILPAUSE = " + Ut_PauseB.Text);
            Writer.WriteLine("UTILUI = " + Ut_UIB.Text);
            Writer.WriteLine("UTILTOGGLEMULTIBOARD = " + Ut_ToggleMultiboardB.Text);
            Writer.WriteLine("UTILSHOWHIDEMULTIBOARD = " + Ut_ShowHideMultiboardB.Text);
            Writer.WriteLine("UTILUPDATE = " + Ut_UpdateDataB.Text);
            Writer.WriteLine("CAMERAOVERRRIDE = " + Ca_OverrideB.Text);
            Writer.WriteLine("CAMERARESTORE = " + Ca_RestoreB.Text);
            Writer.WriteLine("CAMERATILT = " + Ca_TiltB.Text);
            Writer.WriteLine("CAMERADISTANCE = " + Ca_DistanceB.Text);
            Writer.WriteLine("CAMERAHEIGHT = " + Ca_HeightB.Text);
            Writer.WriteLine("CAMERAROTATION = " + Ca_RotationB.Text);
            Writer.WriteLine("UNITSAVE = " + Un_SaveB.Text);
            Writer.WriteLine("UNITSELECT = " + Un_SelectB.Text);
            Writer.WriteLine("UNITAUTOSELECTION = " + Un_AutoSelectB.Text);
            Writer.WriteLine("UNITCLEARSELECTION = " + Un_ClearB.Text);
            Writer.WriteLine("UTILCLEARMESSAGES = " + Un_ClearMessagesB.Text);
            Writer.WriteLine("UTILCLEARCHAT = " + Un_ClearChatB.Text);
            Writer.WriteLine("DRAWATTACKONHOVER = " + DrawAttackOnHoverKeyButton.Text);
            Writer.WriteLine("DRAWATTACK = " + DrawAttackKeyButton.Text);
            Writer.WriteLine("DRAWSPELLAOEONHOVER = " + DrawSpellAoEOnHoverKeyButton.Text);
            Writer.WriteLine("DRAWSPELLAOE = " + DrawSpellAoEKeyButton.Text);
            Writer.WriteLine("DRAWSIGHTRADIUS = " + DrawSightKeyButton.Text);
            Writer.WriteLine("");

            // [KEYBINDS] holds four grids. A_ covers columns X0 to X3 and rows Y0 to Y2, 12 keys.
            // I_ covers X0 to X1 and Y0 to Y2, 6 keys. SA_ and NS_ are 12 keys each, 42 in all.
            Writer.WriteLine("[KEYBINDS]");
            Writer.WriteLine(";===========================Normal===========================");
            Writer.WriteLine("A_X0Y0 = " + A_X0Y0_Button.Text);
            Writer.WriteLine("A_X1Y0 = " + A_X1Y0_Button.Text);
            Writer.WriteLine("A_X2Y0 = " + A_X2Y0_Button.Text);
            Writer.WriteLine("A_X3Y0 = " + A_X3Y0_Button.Text);

            Writer.WriteLine("A_X0Y1 = " + A_X0Y1_Button.Text);
            Writer.WriteLine("A_X1Y1 = " + A_X1Y1_Button.Text);
            Writer.WriteLine("A_X2Y1 = " + A_X2Y1_Button.Text);
            Writer.WriteLine("A_X3Y1 = " + A_X3Y1_Button.Text);

            Writer.WriteLine("A_X0Y2 = " + A_X0Y2_Button.Text);
            Writer.WriteLine("A_X1Y2 = " + A_X1Y2_Button.Text);
            Writer.WriteLine("A_X2Y2 = " + A_X2Y2_Button.Text);
            Writer.WriteLine("A_X3Y2 = " + A_X3Y2_Button.Text);
            Writer.WriteLine("");

            // The I_ grid is written after a blank line but with no new header, so its keys still
            // belong to [KEYBINDS].
            Writer.WriteLine("I_X0Y0 = " + I_X0Y0_Button.Text);
            Writer.WriteLine("I_X1Y0 = " + I_X1Y0_Button.Text);
            Writer.WriteLine("I_X0Y1 = " + I_X0Y1_Button.Text);
            Writer.WriteLine("I_X1Y1 = " + I_X1Y1_Button.Text);
            Writer.WriteLine("I_X0Y2 = " + I_X0Y2_Button.Text);
            Writer.WriteLine("I_X1Y2 = " + I_X1Y2_Button.Text);
            Writer.WriteLine("");
            Writer.WriteLine(";============================================================");
            Writer.WriteLine("");

            // This banner and the next one only label groups; the SA_ and NS_ keys stay inside
            // [KEYBINDS] because no section header comes before them.
            Writer.WriteLine(";===================Spellbook/Learn Ability==================");
            Writer.WriteLine("SA_X0Y0 = " + SA_X0Y0_Button.Text);
            Writer.WriteLine("SA_X1Y0 = " + SA_X1Y0_Button.Text);
            Writer.WriteLine("SA_X2Y0 = " + SA_X2Y0_Button.Text);
            Writer.WriteLine("SA_X3Y0 = " + SA_X3Y0_Button.Text);
            Writer.WriteLine("SA_X0Y1 = " + SA_X0Y1_Button.Text);
            Writer.WriteLine("SA_X1Y1 = " + SA_X1Y1_Button.Text);
            Writer.WriteLine("SA_X2Y1 = " + SA_X2Y1_Button.Text);
            Writer.WriteLine("SA_X3Y1 = " + SA_X3Y1_Button.Text);
            Writer.WriteLine("SA_X0Y2 = " + SA_X0Y2_Button.Text);
            Writer.WriteLine("SA_X1Y2 = " + SA_X1Y2_Button.Text);
            Writer.WriteLine("SA_X2Y2 = " + SA_X2Y2_Button.Text);
            Writer.WriteLine("SA_X3Y2 = " + SA_X3Y2_Button.Text);
            Writer.WriteLine(";============================================================");
            Writer.WriteLine("");

            Writer.WriteLine(";========================Neutral/Shops=======================");
            Writer.WriteLine("NS_X0Y0 = " + NS_X0Y0_Button.Text);
            Writer.WriteLine("NS_X1Y0 = " + NS_X1Y0_Button.Text);
            Writer.WriteLine("NS_X2Y0 = " + NS_X2Y0_Button.Text);
            Writer.WriteLine("NS_X3Y0 = " + NS_X3Y0_Button.Text);
            Writer.WriteLine("NS_X0Y1 = " + NS_X0Y1_Button.Text);
            Writer.WriteLine("NS_X1Y1 = " + NS_X1Y1_Button.Text);
            Writer.WriteLine("NS_X2Y1 = " + NS_X2Y1_Button.Text);
            Writer.WriteLine("NS_X3Y1 = " + NS_X3Y1_Button.Text);
            Writer.WriteLine("NS_X0Y2 = " + NS_X0Y2_Button.Text);
            Writer.WriteLine("NS_X1Y2 = " + NS_X1Y2_Button.Text);
            Writer.WriteLine("NS_X2Y2 = " + NS_X2Y2_Button.Text);
            Writer.WriteLine("NS_X3Y2 = " + NS_X3Y2_Button.Text);
            Writer.WriteLine(";============================================================");
            Writer.WriteLine("");

            // [SMARTCAST] repeats the same 42 grid key names as [KEYBINDS] in the same grouping,
            // but each value is a check-box flag instead of a key caption. The two sections line
            // up entry for entry, so a cell added to one grid needs a line in both.
            Writer.WriteLine("[SMARTCAST]");
            Writer.WriteLine(";===========================Normal===========================");
            // Each smart-cast flag comes from the IsSmartBox check box that matches the key button
            // of the same name.
            Writer.WriteLine("A_X0Y0 = " + Module1.BoolToSysStr(A_X0Y0_IsSmartBox.Checked));
            Writer.WriteLine("A_X1Y0 = " + Module1.BoolToSysStr(A_X1Y0_IsSmartBox.Checked));
            Writer.WriteLine("A_X2Y0 = " + Module1.BoolToSysStr(A_X2Y0_IsSmartBox.Checked));
            Writer.WriteLine("A_X3Y0 = " + Module1.BoolToSysStr(A_X3Y0_IsSmartBox.Checked));
            Writer.WriteLine("A_X0Y1 = " + Module1.BoolToSysStr(A_X0Y1_IsSmartBox.Checked));
            Writer.WriteLine("A_X1Y1 = " + Module1.BoolToSysStr(A_X1Y1_IsSmartBox.Checked));
            Writer.WriteLine("A_X2Y1 = " + Module1.BoolToSysStr(A_X2Y1_IsSmartBox.Checked));
            Writer.WriteLine("A_X3Y1 = " + Module1.BoolToSysStr(A_X3Y1_IsSmartBox.Checked));
            Writer.WriteLine("A_X0Y2 = " + Module1.BoolToSysStr(A_X0Y2_IsSmartBox.Checked));
            Writer.WriteLine("A_X1Y2 = " + Module1.BoolToSysStr(A_X1Y2_IsSmartBox.Checked));
            Writer.WriteLine("A_X2Y2 = " + Module1.BoolToSysStr(A_X2Y2_IsSmartBox.Checked));
            Writer.WriteLine("A_X3Y2 = " + Module1.BoolToSysStr(A_X3Y2_IsSmartBox.Checked));
            Writer.WriteLine("");
            // The blank line before the I_ flags is cosmetic; unlike [KEYBINDS], this grid has no
            // banner between A_ and I_.
            Writer.WriteLine("I_X0Y0 = " + Module1.BoolToSysStr(I_X0Y0_IsSmartBox.Checked));
            Writer.WriteLine("I_X1Y0 = " + Module1.BoolToSysStr(I_X1Y0_IsSmartBox.Checked));
            Writer.WriteLine("I_X0Y1 = " + Module1.BoolToSysStr(I_X0Y1_IsSmartBox.Checked));
            Writer.WriteLine("I_X1Y1 = " + Module1.BoolToSysStr(I_X1Y1_IsSmartBox.Checked));
            Writer.WriteLine("I_X0Y2 = " + Module1.BoolToSysStr(I_X0Y2_IsSmartBox.Checked));
            Writer.WriteLine("I_X1Y2 = " + Module1.BoolToSysStr(I_X1Y2_IsSmartBox.Checked));
            Writer.WriteLine(";============================================================");
            Writer.WriteLine("");

            Writer.WriteLine(";===================Spellbook/Learn Ability==================");
            Writer.WriteLine("SA_X0Y0 = " + Module1.BoolToSysStr(SA_X0Y0_IsSmartBox.Checked));
            Writer.WriteLine("SA_X1Y0 = " + Module1.BoolToSysStr(SA_X1Y0_IsSmartBox.Checked));
            Writer.WriteLine("SA_X2Y0 = " + Module1.BoolToSysStr(SA_X2Y0_IsSmartBox.Checked));
            Writer.WriteLine("SA_X3Y0 = " + Module1.BoolToSysStr(SA_X3Y0_IsSmartBox.Checked));
            Writer.WriteLine("SA_X0Y1 = " + Module1.BoolToSysStr(SA_X0Y1_IsSmartBox.Checked));
            Writer.WriteLine("SA_X1Y1 = " + Module1.BoolToSysStr(SA_X1Y1_IsSmartBox.Checked));
            Writer.WriteLine("SA_X2Y1 = " + Module1.BoolToSysStr(SA_X2Y1_IsSmartBox.Checked));
            Writer.WriteLine("SA_X3Y1 = " + Module1.BoolToSysStr(SA_X3Y1_IsSmartBox.Checked));
            Writer.WriteLine("SA_X0Y2 = " + Module1.BoolToSysStr(SA_X0Y2_IsSmartBox.Checked));
            Writer.WriteLine("SA_X1Y2 = " + Module1.BoolToSysStr(SA_X1Y2_IsSmartBox.Checked));
            Writer.WriteLine("SA_X2Y2 = " + Module1.BoolToSysStr(SA_X2Y2_IsSmartBox.Checked));
            Writer.WriteLine("SA_X3Y2 = " + Module1.BoolToSysStr(SA_X3Y2_IsSmartBox.Checked));
            Writer.WriteLine(";============================================================");
            Writer.WriteLine("");


            // There are two empty lines before this banner, which only adds spacing; the NS_ flags
            // are still in [SMARTCAST].
            Writer.WriteLine(";========================Neutral/Shops=======================");
            Writer.WriteLine("NS_X0Y0 = " + Module1.BoolToSysStr(NS_X0Y0_IsSmartBox.Checked));
            Writer.WriteLine("NS_X1Y0 = " + Module1.BoolToSysStr(NS_X1Y0_IsSmartBox.Checked));
            Writer.WriteLine("NS_X2Y0 = " + Module1.BoolToSysStr(NS_X2Y0_IsSmartBox.Checked));
            Writer.WriteLine("NS_X3Y0 = " + Module1.BoolToSysStr(NS_X3Y0_IsSmartBox.Checked));
            Writer.WriteLine("NS_X0Y1 = " + Module1.BoolToSysStr(NS_X0Y1_IsSmartBox.Checked));
            Writer.WriteLine("NS_X1Y1 = " + Module1.BoolToSysStr(NS_X1Y1_IsSmartBox.Checked));
            Writer.WriteLine("NS_X2Y1 = " + Module1.BoolToSysStr(NS_X2Y1_IsSmartBox.Checked));
            Writer.WriteLine("NS_X3Y1 = " + Module1.BoolToSysStr(NS_X3Y1_IsSmartBox.Checked));
            Writer.WriteLine("NS_X0Y2 = " + Module1.BoolToSysStr(NS_X0Y2_IsSmartBox.Checked));
            Writer.WriteLine("NS_X1Y2 = " + Module1.BoolToSysStr(NS_X1Y2_IsSmartBox.Checked));
            Writer.WriteLine("NS_X2Y2 = " + Module1.BoolToSysStr(NS_X2Y2_IsSmartBox.Checked));
            Writer.WriteLine("NS_X3Y2 = " + Module1.BoolToSysStr(NS_X3Y2_IsSmartBox.Checked));
            Writer.WriteLine(";============================================================");
            Writer.WriteLine("");

            // The step, FarZ and FogZ values are free-text boxes written as typed; only
            // CAMERAMODIFIABLE is a check box.
            Writer.WriteLine("[CAMERA]");
            Writer.WriteLine("CAMERAMODIFIABLE = " + Module1.BoolToSysStr(CameraStepsCheckBox.Checked));
            Writer.WriteLine("DISTANCESTEP = " + DistanceStepTextBox.Text);
            Writer.WriteLine("HEIGHTSTEP = " + HeightStepTextBox.Text);
            Writer.WriteLine("YAWSTEP = " + YawStepBox.Text);
            Writer.WriteLine("PITCHSTEP = " + PitchStepBox.Text);
            Writer.WriteLine("FARZ = " + FarZTextBox.Text);
            Writer.WriteLine("FOGZ = " + FogZTextBox.Text);
            Writer.WriteLine("");

            // The delay values are raw text from their boxes; the ISENABLED flag is written
            // separately and does not stop them from being written.
            Writer.WriteLine("[DELAY]");
            Writer.WriteLine("ISENABLED = " + Module1.BoolToSysStr(DelaySettingsCB.Checked));
            Writer.WriteLine("GAMESTART = " + GameStartTextBox.Text);
            Writer.WriteLine("LAN = " + LANDelayTextBox.Text);
            // This key name contains a dot, so a parser that splits keys on "." or treats it
            // specially would read it differently from the other keys.
            Writer.WriteLine("BATTLE.NET = " + BattleNetDelayTextBox.Text);
            Writer.WriteLine("RMCCLICK = " + RMCDelayTextBox.Text);
            Writer.WriteLine("");

            // [INTERFACE] is all check-box flags, 26 of them, one per check box, with no text
            // values.
            Writer.WriteLine("[INTERFACE]");
            Writer.WriteLine("ISCUSTOMUIDRAW = " + Module1.BoolToSysStr(IsCustomUIDraw.Checked));
            Writer.WriteLine("ISUPGRADEDUI = " + Module1.BoolToSysStr(UpgradedUICB.Checked));
            Writer.WriteLine("ISHEROOVERHEADTIP = " + Module1.BoolToSysStr(HeroOverheadTipCB.Checked));
            Writer.WriteLine("ISBLACKBARS = " + Module1.BoolToSysStr(IsBlackBarsBox.Checked));
            Writer.WriteLine("ISINFOBAR = " + Module1.BoolToSysStr(IsInfoBarBox.Checked));
            Writer.WriteLine("ISITEMBAR = " + Module1.BoolToSysStr(IsItemBarBox.Checked));
            Writer.WriteLine("ISABILITYBAR = " + Module1.BoolToSysStr(IsAbilityBarBox.Checked));
            Writer.WriteLine("ISALLYABILITYBAR = " + Module1.BoolToSysStr(IsAllyAbilityBarCB.Checked));
            Writer.WriteLine("ISREPLAYPANEL = " + Module1.BoolToSysStr(IsReplayPanelCB.Checked));
            Writer.WriteLine("ISTIMEOFDAYINDICATOR = " + Module1.BoolToSysStr(IsTimeOfDayIndicatorBox.Checked));
            Writer.WriteLine("ISINVENTORYCOVER = " + Module1.BoolToSysStr(IsInventoryCover.Checked));
            Writer.WriteLine("ISHEROBAR = " + Module1.BoolToSysStr(IsHeroBarBox.Checked));
            Writer.WriteLine("ISMULTIBOARD = " + Module1.BoolToSysStr(IsShowMultiboard.Checked));
            Writer.WriteLine("ISMULTIBOARDDISPLACE = " + Module1.BoolToSysStr(IsMoveMultiboard.Checked));
            Writer.WriteLine("ISPEONBAR = " + Module1.BoolToSysStr(IsPeonBarBox.Checked));
            Writer.WriteLine("ISPORTRAIT = " + Module1.BoolToSysStr(IsPortraitBox.Checked));
            Writer.WriteLine("ISCONSOLE = " + Module1.BoolToSysStr(IsSimpleConsoleBox.Checked));
            Writer.WriteLine("ISRESOURCEBAR = " + Module1.BoolToSysStr(IsResourceBarBox.Checked));
            Writer.WriteLine("ISUPPERMENUBAR = " + Module1.BoolToSysStr(IsUpperMenuBarBox.Checked));
            Writer.WriteLine("ISMINIMAP = " + Module1.BoolToSysStr(IsMiniMapBox.Checked));
            Writer.WriteLine("ISMINIMAPBUTTONS = " + Module1.BoolToSysStr(IsMinimapButtonsBox.Checked));
            Writer.WriteLine("ISTOOLTIP = " + Module1.BoolToSysStr(IsTooltipBox.Checked));
            Writer.WriteLine("ISATTACHTOOLTIP = " + Module1.BoolToSysStr(IsAttachTooltip.Checked));
            Writer.WriteLine("ISBUFFBAR = " + Module1.BoolToSysStr(IsBuffBarBox.Checked));
            Writer.WriteLine("ISUPGRADEDBUFFBAR = " + Module1.BoolToSysStr(IsUpgradedBuffBar.Checked));
            Writer.WriteLine("ISDRAWBUFFDURATION = " + Module1.BoolToSysStr(IsBuffDrawDuration.Checked));
            Writer.WriteLine("");

            // SENDTOALL comes first, then one numbered Key/Msg pair per list row, so the number of
            // pairs matches MSGList.Items.Count.
            Writer.WriteLine("[QUICKCHAT]");
            Writer.WriteLine("SENDTOALL = " + Module1.BoolToSysStr(SendToAllCheckBox.Checked));
            // With an empty MSGList only SENDTOALL is written. With three rows the output is Key0,
            // Msg0, Key1, Msg1, Key2, Msg2 in list order.
            for (int i = 0; i < MSGList.Items.Count; i++)
            {
                // SubItems[0] is the row's main text and SubItems[1] its first extra column. A row
                // with fewer than two sub-items throws ArgumentOutOfRangeException here, which
                // ends the save partway through.
                var k = MSGList.Items[i].SubItems[0].Text;
                var m = MSGList.Items[i].SubItems[1].Text;

                // Keys are numbered from the loop index, so removing a row shifts the numbers of
                // every row after it on the next save.
                Writer.WriteLine($"Key{i} = {k}");
                Writer.WriteLine($"Msg{i} = {m}");
            }
            Writer.WriteLine("");

            Writer.WriteLine("[LAUNCHER]");
            // Paths, arguments and names are written verbatim, including any spaces, with no
            // quoting.
            Writer.WriteLine("GAMEPATH = " + GamePathTextBox.Text);
            Writer.WriteLine("ARGUMENTS = " + LaunchArgumentsTextBox.Text);
            Writer.WriteLine("BORDERLESS = " + Module1.BoolToSysStr(BorderlessCheckBox.Checked));
            Writer.WriteLine("PROCESSNAME = " + ProcessNameTextBox.Text);
            Writer.WriteLine("AUTOINJECTOR = " + Module1.BoolToSysStr(AutoInjectorCB.Checked));
            Writer.WriteLine("PROCESS_SEARCH_DELAY = " + AutoInjectorDelayTB.Text);
            Writer.WriteLine("LOAD_ADD_LIBRARIES = " + Module1.BoolToSysStr(LoadAddLibrariesCB.Checked));
            // The DLL name and the library path are plain text-box contents; the two auto-inject
            // switches around them are check boxes.
            Writer.WriteLine("DLLNAME = " + InjectedDllNameBox.Text);
            Writer.WriteLine("AUTOINJECT_WFE = " + Module1.BoolToSysStr(AutoInjectOnLaunchCheckBox.Checked));
            Writer.WriteLine("LIBRARIESPATH = " + AddLibPathTextBox.Text);
            Writer.WriteLine("");

            // [SYSTEM] is the last section and has no trailing blank line, so the file ends on the
            // CHECKUPDATES line.
            Writer.WriteLine("[SYSTEM]");
            Writer.WriteLine("CHECKUPDATES = " + Module1.BoolToSysStr(CheckUpdatesCB.Checked));

            // Close flushes the buffered text to disk. When the using declaration disposes the
            // writer at the end of the method, it is already closed.
            Writer.Close();
            // GC.KeepAlive keeps this control reachable by the garbage collector until this point
            // in the method.
            GC.KeepAlive(this);
        }


        #endregion
    }
}
