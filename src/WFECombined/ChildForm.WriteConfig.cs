/*
 * Saves the current state of this settings control to an INI-style text file. WriteConfig reads
 * the form's check boxes, text boxes, buttons, combo boxes and one list view. It writes one "KEY =
 * value" line per setting, grouped under bracketed section headers, with blank lines and ';'
 * banner lines between the groups. Check states pass through StringUtils.BoolToYesNo and colours
 * through Module1.GetButtonBackColourARGB; most other values are a control's Text copied as it
 * stands. UpdateConfig supplies a fixed relative file name and hands off to WriteConfig, so the
 * file holds what the controls show at the moment of the call.
 */
using System.IO;
using System.Windows.Forms;

namespace WFECombined
{
    public partial class ChildForm : UserControl
    {
 

        /// <summary>
        /// Creates the file at Path, or overwrites it, and fills it from the controls in one pass
        /// in a fixed section order ending with [LAUNCHER]. The section and key strings written
        /// here are the file's contract, so renaming one changes what a reader of the file finds.
        /// Several keys repeat across sections (ISENABLED, HEIGHT, COLOUR, ISHEROONLY), and only
        /// the header above them tells them apart. It reads many WinForms controls, so it has to
        /// run on the thread that owns them.
        /// </summary>
        public void WriteConfig(string Path) {
        using StreamWriter SW = new StreamWriter(Path);

            //[FUNCTIONS]
            SW.WriteLine("[FUNCTIONS]");
            // tempString, tempStr and writeStr are scratch holders reused for every entry. The
            // value goes in tempString or tempStr, which are interchangeable, and writeStr holds
            // the "KEY = " prefix, so each line is prefix plus value.
            string tempString;
            string tempStr;
            string writeStr;
            //ENFORCEHOTKEYS = <YES>
            tempString = StringUtils.BoolToYesNo(EnforceHotkeysBox.Checked);
            writeStr = "ENFORCEHOTKEYS = ";
            // ENFORCEHOTKEYS is the first setting under the [FUNCTIONS] header. Its value goes
            // through tempString while the rest of this section uses tempStr, which makes no
            // difference to the output.
            SW.WriteLine(writeStr + tempString);
            //WIDESCREEN = <YES>
            tempStr = StringUtils.BoolToYesNo(WidescreenCheck.Checked);
            // WIDESCREEN and the flags after it follow one pattern: the check state is turned into
            // text, the prefix is set, and one line is written. Splitting a line on its first '='
            // and trimming spaces gives back the key and value.
            writeStr = "WIDESCREEN = ";
            SW.WriteLine(writeStr + tempStr);

            //MOUSELOCK = <NO>
            tempStr = StringUtils.BoolToYesNo(MouseLockCheck.Checked);
            writeStr = "MOUSELOCK = ";
            SW.WriteLine(writeStr + tempStr);
            //SINGLEPLAYERPAUSE = <YES>
            tempStr = StringUtils.BoolToYesNo(SinglePlayerPauseCheck.Checked);
            writeStr = "SINGLEPLAYERPAUSE = ";
            SW.WriteLine(writeStr + tempStr);

            //BLPLIMITREMOVAL = <NO>
            tempStr = StringUtils.BoolToYesNo(BLPLimitCheck.Checked);
            writeStr = "BLPLIMITREMOVAL = ";
            SW.WriteLine(writeStr + tempStr);

            //AUTOCAST = <YES>
            tempStr = StringUtils.BoolToYesNo(AutoCastCheckBox.Checked);
            // This AUTOCAST is a check-box flag. [HOTKEYS] later writes a separate AUTOCAST key
            // that holds a key caption, and only the section tells the two apart.
            writeStr = "AUTOCAST = ";
            SW.WriteLine(writeStr + tempStr);
            //AUTOCASTMOUSEDELAY = 0
            tempStr = A_MAutoCastDelayTextBox.Text;
            // Unlike the flags around it, the delay is the text box's raw Text, with no number
            // parsing or range check. An empty box writes "AUTOCASTMOUSEDELAY = " with nothing
            // after the equals sign, and non-numeric text is saved as typed.
            writeStr = "AUTOCASTMOUSEDELAY = ";
            SW.WriteLine(writeStr + tempStr);

            //INSTANTRMC = <YES>
            tempStr = StringUtils.BoolToYesNo(InstantRMCCheckBox.Checked);
            writeStr = "INSTANTRMC = ";
            SW.WriteLine(writeStr + tempStr);

            //CUSTOMATTACKTIP = <YES>
            tempStr = StringUtils.BoolToYesNo(CustomAttackTipBox.Checked);
            writeStr = "CUSTOMATTACKTIP = ";
            SW.WriteLine(writeStr + tempStr);
            //EXTENDEDATTACKTIP = <YES>
            tempStr = StringUtils.BoolToYesNo(ExtendedAttackTipBox.Checked);
            writeStr = "EXTENDEDATTACKTIP = ";
            SW.WriteLine(writeStr + tempStr);

            //CUSTOMDEFENSETIP = <YES>
            tempStr = StringUtils.BoolToYesNo(CustomDefenseTipBox.Checked);
            writeStr = "CUSTOMDEFENSETIP = ";
            SW.WriteLine(writeStr + tempStr);

            //EXTENDEDDEFENSETIP = <YES>
            tempStr = StringUtils.BoolToYesNo(ExtendedDefenseTipBox.Checked);
            writeStr = "EXTENDEDDEFENSETIP = ";
            SW.WriteLine(writeStr + tempStr);

            //WRITEMAGICRESIST = <NO>
            tempStr = StringUtils.BoolToYesNo(WriteMagicResistBox.Checked);
            writeStr = "WRITEMAGICRESIST = ";
            SW.WriteLine(writeStr + tempStr);

            //REMOVEMAPSIZELIMIT = <NO>
            tempStr = StringUtils.BoolToYesNo(MapSizeLimitBox.Checked);
            writeStr = "REMOVEMAPSIZELIMIT = ";
            SW.WriteLine(writeStr + tempStr);

            //LEGACYCONFIG = <YES>
            tempStr = StringUtils.BoolToYesNo(LegacyConfigBox.Checked);
            writeStr = "LEGACYCONFIG = ";
            SW.WriteLine(writeStr + tempStr);
            //LOADINGNOTIFICATION = <NO>
            tempStr = StringUtils.BoolToYesNo(LoadingNotificationBox.Checked);
            writeStr = "LOADINGNOTIFICATION = ";
            SW.WriteLine(writeStr + tempStr);
            //FASTMENU = <NO>
            tempStr = StringUtils.BoolToYesNo(Settings_FastMenu_CB.Checked);
            // FASTMENU, read from Settings_FastMenu_CB, closes [FUNCTIONS]. The blank line written
            // next is only a visual gap before the next header.
            writeStr = "FASTMENU = ";
            SW.WriteLine(writeStr + tempStr);
            //=======================GRAPHICS======================================================================================================
            SW.WriteLine("");
            // [GRAPHICS] mixes sources. ISENABLED is a check state through BoolToYesNo, but the
            // remaining keys copy the caption of a button or the contents of a text box as they
            // stand.
            SW.WriteLine("[GRAPHICS]");
            tempStr = StringUtils.BoolToYesNo(DisplaySettingsCB.Checked);
            writeStr = "ISENABLED = ";
            SW.WriteLine(writeStr + tempStr);
            // FPSTYPE is FPSLimitStatusButton's caption, not a check state, so changing the
            // wording that button shows changes the value stored under this key.
            tempStr = FPSLimitStatusButton.Text;
            writeStr = "FPSTYPE = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = FPSActiveInLobbyB.Text;
            writeStr = "ISFPSACTIVEINLOBBY = ";
            SW.WriteLine(writeStr + tempStr);
            // FPSLIMIT and FPSREFRESHRATE are free text from text boxes, written without parsing.
            // An empty box produces a key with nothing after "= ".
            tempStr = FPSLimit.Text;
            writeStr = "FPSLIMIT = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = RefreshRateTB.Text;
            writeStr = "FPSREFRESHRATE = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = FPSUnlockFrameBufferB.Text;
            writeStr = "UNLOCKFRAMEBUFFER = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = FPSAdvancedInfoB.Text;
            writeStr = "FPSADVANCEDINFO = ";
            SW.WriteLine(writeStr + tempStr);
            // ISDIRECTX9, ISVSYNC and ISAUTOUPDATE also store button captions rather than
            // BoolToYesNo output, so their spelling depends on each button's Text and not on
            // StringUtils.
            tempStr = EnableDirectX9B.Text;
            writeStr = "ISDIRECTX9 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = VSyncB.Text;
            writeStr = "ISVSYNC = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = Graphics_AutoUpdateB.Text;
            writeStr = "ISAUTOUPDATE = ";
            SW.WriteLine(writeStr + tempStr);
            //=======================Custom Health/Mana==========================================================================================
            SW.WriteLine("");
            // [CUSTOM_HEALTH_MANA] opens a ';' banner that stays open across [CUSTOM_HEALTH] and
            // [CUSTOM_MANA] and is closed only after the mana entries, so three sections are
            // grouped visually. Lines starting with ';' are INI comments and carry no setting.
            SW.WriteLine("[CUSTOM_HEALTH_MANA]");
            SW.WriteLine(@";====================Overall Settings==========================");
            tempStr = StringUtils.BoolToYesNo(CustomHealthManaTextCB.Checked);
            writeStr = "ISENABLED = ";
            SW.WriteLine(writeStr + tempStr);
            // ISPERCENT, ISSHORT and ISDIGITTRUNCATE come from independent check boxes. Nothing
            // here stops two of them from being on together; each is written as it is.
            tempStr = StringUtils.BoolToYesNo(IsHealtManaPercentCB.Checked);
            writeStr = "ISPERCENT = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(IsHealthManaShort.Checked);
            writeStr = "ISSHORT = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(HP_MP_TruncateDigitsCB.Checked);
            writeStr = "ISDIGITTRUNCATE = ";
            SW.WriteLine(writeStr + tempStr);

            SW.WriteLine("");
            // [CUSTOM_HEALTH] and [CUSTOM_MANA] write the same two keys, SHOWREGEN and COLOUR.
            // Only the header tells the health values from the mana values, so each header must
            // stay directly above its own pair.
            SW.WriteLine("[CUSTOM_HEALTH]");
            tempStr = StringUtils.BoolToYesNo(HPRegenBox.Checked);
            writeStr = "SHOWREGEN = ";
            SW.WriteLine(writeStr + tempStr);
            // COLOUR is the health text button's back colour converted by
            // Module1.GetButtonBackColourARGB, so the colour shown on the button is the one saved.
            // The button's caption is not used.
            tempStr = Module1.GetButtonBackColourARGB(HealthTextColourB);
            writeStr = "COLOUR = ";
            SW.WriteLine(writeStr + tempStr);

            SW.WriteLine("");
            SW.WriteLine("[CUSTOM_MANA]");
            tempStr = StringUtils.BoolToYesNo(MPRegenBox.Checked);
            writeStr = "SHOWREGEN = ";
            SW.WriteLine(writeStr + tempStr);
            // Same conversion as the health colour, read from ManaTextColourB instead.
            tempStr = Module1.GetButtonBackColourARGB(ManaTextColourB);
            writeStr = "COLOUR = ";
            SW.WriteLine(writeStr + tempStr);

            // Closes the banner opened under [CUSTOM_HEALTH_MANA]; the blank line after it
            // separates the group from [BUFFUI].
            SW.WriteLine(";============================================================");
            SW.WriteLine("");
            //=======================Buff UI======================================================================================================
            SW.WriteLine("[BUFFUI]");
            // [BUFFUI] holds six check-box flags followed by two free-text values, REFRESHTIME and
            // TEXTSIZE, which are copied from their text boxes unparsed.
            tempStr = StringUtils.BoolToYesNo(BUI_IsEnabled_CB.Checked);
            writeStr = "ISENABLED = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(BUI_IsUpgraded_CB.Checked);
            writeStr = "ISUPGRADEDBUFFBAR = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(BUI_DrawDuration_CB.Checked);
            writeStr = "ISDRAWBUFFDURATION = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(BUI_DrawAuraDuration_CB.Checked);
            writeStr = "ISDRAWAURADURATION = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(BUI_ShowIndicator_CB.Checked);
            writeStr = "SHOWINDICATOR = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(BUI_EnableFade_CB.Checked);
            writeStr = "ENABLEFADE = ";
            SW.WriteLine(writeStr + tempStr);
            // REFRESHTIME and TEXTSIZE are also written under [COOLDOWNUI]; the section header
            // keeps the two sets apart.
            tempStr = BUI_RefreshTime_TB.Text;
            writeStr = "REFRESHTIME = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = BUI_TextSize_TB.Text;
            writeStr = "TEXTSIZE = ";
            SW.WriteLine(writeStr + tempStr);

            SW.WriteLine("");
            //=======================Cooldown UI=================================================================================================
            SW.WriteLine("[COOLDOWNUI]");
            // [COOLDOWNUI] reuses the ISENABLED, SHOWINDICATOR, REFRESHTIME and TEXTSIZE key names
            // from [BUFFUI]. It adds its own indicator and time flags and ends with two colours.
            tempStr = StringUtils.BoolToYesNo(CUI_IsEnabled_CB.Checked);
            writeStr = "ISENABLED = ";
            SW.WriteLine(writeStr + tempStr);
            // SHOWINDICATOR is read from the control named CUI_ShowIndocator_CB as it stands. The
            // file carries only the key text, never the control name.
            tempStr = StringUtils.BoolToYesNo(CUI_ShowIndocator_CB.Checked);
            writeStr = "SHOWINDICATOR = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(CUI_OverrideIndicator_CB.Checked);
            writeStr = "OVERRIDEINDICATOR = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(CUI_DisplayTime_CB.Checked);
            writeStr = "DISPLAYTIME = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(CUI_DisplayMinutes_CB.Checked);
            writeStr = "DISPLAYMINUTES = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = CUI_RefreshTime_TB.Text;
            writeStr = "REFRESHTIME = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = CUI_TextSize_TB.Text;
            writeStr = "TEXTSIZE = ";
            SW.WriteLine(writeStr + tempStr);
            // TEXTCOLOUR and then SHADOWCOLOUR come from the back colours of two buttons through
            // Module1.GetButtonBackColourARGB.
            tempStr = Module1.GetButtonBackColourARGB(CUI_TextColour_B);
            writeStr = "TEXTCOLOUR = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = Module1.GetButtonBackColourARGB(CUI_ShadowColour_B);
            writeStr = "SHADOWCOLOUR = ";
            SW.WriteLine(writeStr + tempStr);

            SW.WriteLine("");
            //=======================Custom Bars==================================================================================================
            SW.WriteLine("[CUSTOMBARS]");
            // [CUSTOMBARS] opens an "Overall Settings" banner that runs on through [HEALTHBAR] and
            // [MANABAR]. It is closed only after the mana bar colour.
            SW.WriteLine(@";====================Overall Settings==========================");
            tempStr = StringUtils.BoolToYesNo(CustomBarsCB.Checked);
            writeStr = "ISENABLED = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(CustomBarsIsExtendedCB.Checked);
            writeStr = "ISEXTENDED = ";
            SW.WriteLine(writeStr + tempStr);
            SW.WriteLine("");

            // [HEALTHBAR] holds three flags, five colours taken from button back colours, and a
            // free-text HEIGHT.
            SW.WriteLine("[HEALTHBAR]");
            tempStr = StringUtils.BoolToYesNo(HealthBarCB.Checked);
            writeStr = "ISENABLED = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(HealthColoursBox.Checked);
            writeStr = "ISCOLOURENABLED = ";
            SW.WriteLine(writeStr + tempStr);
            // ISPLAYERCOLOUR and ISCOLOURENABLED are written next to the fixed colours, and all
            // five colours below are saved whatever these flags hold.
            tempStr = StringUtils.BoolToYesNo(CustomBarsIsPlayerColour.Checked);
            writeStr = "ISPLAYERCOLOUR = ";
            SW.WriteLine(writeStr + tempStr);
            // YOURCOLOUR, ALLYCOLOUR, ENEMYCOLOUR, NEUTRALAGGRESSIVECOLOUR and
            // NEUTRALPASSIVECOLOUR each map one button, in this order, to the text of its back
            // colour.
            tempStr = Module1.GetButtonBackColourARGB(HealthBarColourButton);
            writeStr = "YOURCOLOUR = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = Module1.GetButtonBackColourARGB(AllyHPBarColourButton);
            writeStr = "ALLYCOLOUR = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = Module1.GetButtonBackColourARGB(EnemyHPBarColourButton);
            writeStr = "ENEMYCOLOUR = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = Module1.GetButtonBackColourARGB(AggressiveHPBarColourButton);
            writeStr = "NEUTRALAGGRESSIVECOLOUR = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = Module1.GetButtonBackColourARGB(PassiveHPBarColourButton);
            writeStr = "NEUTRALPASSIVECOLOUR = ";
            SW.WriteLine(writeStr + tempStr);
            // HEIGHT is free text. [MANABAR] and [DAMAGEDRAW] each write a HEIGHT key of their
            // own.
            tempStr = HPCHeightTextBox.Text;
            writeStr = "HEIGHT = ";
            SW.WriteLine(writeStr + tempStr);
            SW.WriteLine("");



            // In [MANABAR], ISHEROONLY is ManaBarHeroOnlyButton's caption, not a check state.
            SW.WriteLine("[MANABAR]");
            tempStr = StringUtils.BoolToYesNo(ManaBarBox.Checked);
            writeStr = "ISENABLED = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = ManaBarHeroOnlyButton.Text;
            writeStr = "ISHEROONLY = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = ManaBarHeightTextBox.Text;
            writeStr = "HEIGHT = ";
            SW.WriteLine(writeStr + tempStr);
            // ManaBarColourButton feeds two keys. Its caption becomes ISCOLOURENABLED here and its
            // back colour becomes COLOUR just below, so changing either property of that one
            // button changes a different key.
            tempStr = ManaBarColourButton.Text;
            writeStr = "ISCOLOURENABLED = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = Module1.GetButtonBackColourARGB(ManaBarColourButton);
            writeStr = "COLOUR = ";
            SW.WriteLine(writeStr + tempStr);
            // Closes the banner opened under [CUSTOMBARS].
            SW.WriteLine(@";============================================================");
            SW.WriteLine("");


            // [INDICATORS] holds one flag and three colours, each colour read from its button's
            // back colour.
            SW.WriteLine("[INDICATORS]");
            tempStr = StringUtils.BoolToYesNo(CustomIndicatorColours.Checked);
            writeStr = "ISCOLOURENABLED = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = Module1.GetButtonBackColourARGB(AttackIndicatorColourButton);
            writeStr = "ATTACKCOLOUR = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = Module1.GetButtonBackColourARGB(SpellAoEIndicatorColourButton);
            writeStr = "SPELLAOECOLOUR = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = Module1.GetButtonBackColourARGB(SightIndicatorColourButton);
            writeStr = "SIGHTRADIUSCOLOUR = ";
            SW.WriteLine(writeStr + tempStr);

            SW.WriteLine("");


            //====================Damage Draw================================================================================================================
            SW.WriteLine("[DAMAGEDRAW]");
            // [DAMAGEDRAW] writes a check-state ISENABLED, a button-caption ISHEROONLY, and two
            // colours from button back colours. Then come seven free-text values and three
            // per-owner flags.
            tempStr = StringUtils.BoolToYesNo(DD_IsEnabledCB.Checked);
            writeStr = "ISENABLED = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = DD_HeroOnlyB.Text;
            writeStr = "ISHEROONLY = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = Module1.GetButtonBackColourARGB(DD_PhysColourB);
            writeStr = "PHYSICALCOLOUR = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = Module1.GetButtonBackColourARGB(DD_MagicalColourB);
            writeStr = "MAGICALCOLOUR = ";
            SW.WriteLine(writeStr + tempStr);
            // PHYSICALOFFSET through DURATION are text box contents saved as typed, with no range
            // or number check applied here.
            tempStr = DD_PhysicalOffsetT.Text;
            writeStr = "PHYSICALOFFSET = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = DD_MagicalOffsetT.Text;
            writeStr = "MAGICALOFFSET = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = DD_HeightT.Text;
            writeStr = "HEIGHT = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = DD_AngleT.Text;
            writeStr = "ANGLE = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = DD_SpeedT.Text;
            writeStr = "SPEED = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = DD_SizeT.Text;
            writeStr = "SIZE = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = DD_DurationT.Text;
            writeStr = "DURATION = ";
            SW.WriteLine(writeStr + tempStr);

            // ISALLY, ISENEMY and ISMY come from independent check boxes. All three can be off at
            // once, and they are written that way.
            tempStr = StringUtils.BoolToYesNo(DD_DrawAllyCB.Checked);
            writeStr = "ISALLY = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(DD_DrawEnemyCB.Checked);
            writeStr = "ISENEMY = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(DD_DrawMyCB.Checked);
            writeStr = "ISMY = ";
            SW.WriteLine(writeStr + tempStr);

            SW.WriteLine("");
            //====================HOTKEYS================================================================================                                                     
            SW.WriteLine("[HOTKEYS]");
            // In [HOTKEYS], each value is a button's caption copied as it stands, so the file
            // stores whatever text the button shows for its key.
            tempStr = A_SelfCastKeyB.Text;
            writeStr = "SELFCAST = ";
            SW.WriteLine(writeStr + tempStr);
            // This AUTOCAST holds A_AutoCastKeyB's caption and is distinct from the [FUNCTIONS]
            // AUTOCAST flag.
            tempStr = A_AutoCastKeyB.Text;
            writeStr = "AUTOCAST = ";
            SW.WriteLine(writeStr + tempStr);
            // ISHEROONLY here is A_HeroOnlyButton's caption. It is the third key of that name in
            // the file, after the ones in [MANABAR] and [DAMAGEDRAW].
            tempStr = A_HeroOnlyButton.Text;
            writeStr = "ISHEROONLY = ";
            SW.WriteLine(writeStr + tempStr);


            // Eight utility keys follow, one per Ut_ button caption, all still inside [HOTKEYS].
            tempStr = Ut_WindowModeB.Text;
            writeStr = "UTILWINDOWMODE = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = Ut_MouseLockB.Text;
            writeStr = "UTILMOUSELOCK = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = Ut_WideScreenB.Text;
            writeStr = "UTILWIDESCREEN = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = Ut_PauseB.Text;
            writeStr = "UTILPAUSE = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = Ut_UIB.Text;
            writeStr = "UTILUI = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = Ut_ToggleMultiboardB.Text;
            writeStr = "UTILTOGGLEMULTIBOARD = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = Ut_ShowHideMultiboardB.Text;
            writeStr = "UTILSHOWHIDEMULTIBOARD = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = Ut_UpdateDataB.Text;
            writeStr = "UTILUPDATE = ";
            SW.WriteLine(writeStr + tempStr);


            // Six camera keys come from the Ca_ buttons. The key strings, CAMERAOVERRRIDE among
            // them, are written exactly as spelled here, so any change of spelling changes the
            // keys in the file.
            tempStr = Ca_OverrideB.Text;
            writeStr = "CAMERAOVERRRIDE = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = Ca_RestoreB.Text;
            writeStr = "CAMERARESTORE = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = Ca_TiltB.Text;
            writeStr = "CAMERATILT = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = Ca_DistanceB.Text;
            writeStr = "CAMERADISTANCE = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = Ca_HeightB.Text;
            writeStr = "CAMERAHEIGHT = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = Ca_RotationB.Text;
            writeStr = "CAMERAROTATION = ";
            SW.WriteLine(writeStr + tempStr);


            // The Un_ buttons fill the UNIT keys. The last two, Un_ClearMessagesB and
            // Un_ClearChatB, write UTIL-prefixed keys, so key prefixes do not follow the control
            // prefixes.
            tempStr = Un_SaveB.Text;
            writeStr = "UNITSAVE = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = Un_SelectB.Text;
            writeStr = "UNITSELECT = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = Un_AutoSelectB.Text;
            writeStr = "UNITAUTOSELECTION = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = Un_ClearB.Text;
            writeStr = "UNITCLEARSELECTION = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = Un_MoveCameraB.Text;
            writeStr = "UNITMOVECAMERA = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = Un_ClearMessagesB.Text;
            writeStr = "UTILCLEARMESSAGES = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = Un_ClearChatB.Text;
            writeStr = "UTILCLEARCHAT = ";
            SW.WriteLine(writeStr + tempStr);

            // Five draw keys for the attack, spell area and sight-radius indicators, each a button
            // caption. The on-hover and plain variants are separate keys.
            tempStr = DrawAttackOnHoverKeyButton.Text;
            writeStr = "DRAWATTACKONHOVER = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = DrawAttackKeyButton.Text;
            writeStr = "DRAWATTACK = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = DrawSpellAoEOnHoverKeyButton.Text;
            writeStr = "DRAWSPELLAOEONHOVER = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = DrawSpellAoEKeyButton.Text;
            writeStr = "DRAWSPELLAOE = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = DrawSightKeyButton.Text;
            writeStr = "DRAWSIGHTRADIUS = ";
            SW.WriteLine(writeStr + tempStr);

            SW.WriteLine("");

            //====================KEYBINDS================================================================================

            SW.WriteLine("[KEYBINDS]");
            // [KEYBINDS] lists the captions of four grids of command-slot buttons. Each key is
            // named prefix_XnYm, with X the column and Y the row. Entries run along a row first,
            // so A_X0Y0 to A_X3Y0 come before A_X0Y1.
            SW.WriteLine(@";===========================Normal===========================");
            // The A_ grid is 4 columns by 3 rows, X 0 to 3 and Y 0 to 2, which gives 12 keys.
            tempStr = A_X0Y0_Button.Text;
            writeStr = "A_X0Y0 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = A_X1Y0_Button.Text;
            writeStr = "A_X1Y0 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = A_X2Y0_Button.Text;
            writeStr = "A_X2Y0 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = A_X3Y0_Button.Text;
            writeStr = "A_X3Y0 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = A_X0Y1_Button.Text;
            writeStr = "A_X0Y1 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = A_X1Y1_Button.Text;
            writeStr = "A_X1Y1 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = A_X2Y1_Button.Text;
            writeStr = "A_X2Y1 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = A_X3Y1_Button.Text;
            writeStr = "A_X3Y1 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = A_X0Y2_Button.Text;
            writeStr = "A_X0Y2 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = A_X1Y2_Button.Text;
            writeStr = "A_X1Y2 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = A_X2Y2_Button.Text;
            writeStr = "A_X2Y2 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = A_X3Y2_Button.Text;
            writeStr = "A_X3Y2 = ";
            SW.WriteLine(writeStr + tempStr);

            // The I_ grid is 2 columns by 3 rows, 6 keys. The "Normal" banner opened above covers
            // both the A_ and I_ groups.
            SW.WriteLine("");
            tempStr = I_X0Y0_Button.Text;
            writeStr = "I_X0Y0 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = I_X1Y0_Button.Text;
            writeStr = "I_X1Y0 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = I_X0Y1_Button.Text;
            writeStr = "I_X0Y1 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = I_X1Y1_Button.Text;
            writeStr = "I_X1Y1 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = I_X0Y2_Button.Text;
            writeStr = "I_X0Y2 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = I_X1Y2_Button.Text;
            writeStr = "I_X1Y2 = ";
            SW.WriteLine(writeStr + tempStr);


            // Closes the "Normal" banner and opens the "Spellbook/Learn Ability" banner for the
            // SA_ grid.
            SW.WriteLine("");
            SW.WriteLine(@";============================================================");
            SW.WriteLine("");
            SW.WriteLine(@";===================Spellbook/Learn Ability==================");
            // SA_ repeats the 4 by 3 layout of A_, 12 keys in the same row-first order.
            tempStr = SA_X0Y0_Button.Text;
            writeStr = "SA_X0Y0 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = SA_X1Y0_Button.Text;
            writeStr = "SA_X1Y0 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = SA_X2Y0_Button.Text;
            writeStr = "SA_X2Y0 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = SA_X3Y0_Button.Text;
            writeStr = "SA_X3Y0 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = SA_X0Y1_Button.Text;
            writeStr = "SA_X0Y1 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = SA_X1Y1_Button.Text;
            writeStr = "SA_X1Y1 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = SA_X2Y1_Button.Text;
            writeStr = "SA_X2Y1 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = SA_X3Y1_Button.Text;
            writeStr = "SA_X3Y1 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = SA_X0Y2_Button.Text;
            writeStr = "SA_X0Y2 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = SA_X1Y2_Button.Text;
            writeStr = "SA_X1Y2 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = SA_X2Y2_Button.Text;
            writeStr = "SA_X2Y2 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = SA_X3Y2_Button.Text;
            writeStr = "SA_X3Y2 = ";
            SW.WriteLine(writeStr + tempStr);


            // Switches the banner to "Neutral/Shops" for the NS_ grid.
            SW.WriteLine(@";============================================================");
            SW.WriteLine("");
            SW.WriteLine(@";========================Neutral/Shops=======================");
            // NS_ is the fourth grid, again 4 by 3. That brings this section to 42 keybind entries
            // (12 + 6 + 12 + 12).
            tempStr = NS_X0Y0_Button.Text;
            writeStr = "NS_X0Y0 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = NS_X1Y0_Button.Text;
            writeStr = "NS_X1Y0 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = NS_X2Y0_Button.Text;
            writeStr = "NS_X2Y0 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = NS_X3Y0_Button.Text;
            writeStr = "NS_X3Y0 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = NS_X0Y1_Button.Text;
            writeStr = "NS_X0Y1 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = NS_X1Y1_Button.Text;
            writeStr = "NS_X1Y1 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = NS_X2Y1_Button.Text;
            writeStr = "NS_X2Y1 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = NS_X3Y1_Button.Text;
            writeStr = "NS_X3Y1 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = NS_X0Y2_Button.Text;
            writeStr = "NS_X0Y2 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = NS_X1Y2_Button.Text;
            writeStr = "NS_X1Y2 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = NS_X2Y2_Button.Text;
            writeStr = "NS_X2Y2 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = NS_X3Y2_Button.Text;
            writeStr = "NS_X3Y2 = ";
            SW.WriteLine(writeStr + tempStr);


            // Closing banner for the keybind grids; the blank line separates them from
            // [SMARTCAST].
            SW.WriteLine(@";============================================================");
            SW.WriteLine("");
            //====================SMARTCAST================================================================================
            SW.WriteLine("[SMARTCAST]");
            // [SMARTCAST] repeats every key name of [KEYBINDS] in the same order and under the
            // same banners. Each value here is the matching _IsSmartBox check state instead of a
            // button caption, so a slot's key and its smart-cast flag share one name and differ
            // only by section.
            SW.WriteLine(@";===========================Normal===========================");
            // Each slot reads the check box whose name matches its key; for example, A_X0Y0 gets
            // the state of A_X0Y0_IsSmartBox.
            tempStr = StringUtils.BoolToYesNo(A_X0Y0_IsSmartBox.Checked);
            writeStr = "A_X0Y0 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(A_X1Y0_IsSmartBox.Checked);
            writeStr = "A_X1Y0 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(A_X2Y0_IsSmartBox.Checked);
            writeStr = "A_X2Y0 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(A_X3Y0_IsSmartBox.Checked);
            writeStr = "A_X3Y0 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(A_X0Y1_IsSmartBox.Checked);
            writeStr = "A_X0Y1 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(A_X1Y1_IsSmartBox.Checked);
            writeStr = "A_X1Y1 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(A_X2Y1_IsSmartBox.Checked);
            writeStr = "A_X2Y1 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(A_X3Y1_IsSmartBox.Checked);
            writeStr = "A_X3Y1 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(A_X0Y2_IsSmartBox.Checked);
            writeStr = "A_X0Y2 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(A_X1Y2_IsSmartBox.Checked);
            writeStr = "A_X1Y2 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(A_X2Y2_IsSmartBox.Checked);
            writeStr = "A_X2Y2 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(A_X3Y2_IsSmartBox.Checked);
            writeStr = "A_X3Y2 = ";
            SW.WriteLine(writeStr + tempStr);
            
            // The I_ flags follow the same 2 by 3 grid as the I_ keys in [KEYBINDS].
            SW.WriteLine("");
            tempStr = StringUtils.BoolToYesNo(I_X0Y0_IsSmartBox.Checked);
            writeStr = "I_X0Y0 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(I_X1Y0_IsSmartBox.Checked);
            writeStr = "I_X1Y0 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(I_X0Y1_IsSmartBox.Checked);
            writeStr = "I_X0Y1 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(I_X1Y1_IsSmartBox.Checked);
            writeStr = "I_X1Y1 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(I_X0Y2_IsSmartBox.Checked);
            writeStr = "I_X0Y2 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(I_X1Y2_IsSmartBox.Checked);
            writeStr = "I_X1Y2 = ";
            SW.WriteLine(writeStr + tempStr);

            // Switches the banner to "Spellbook/Learn Ability" for the 12 SA_ smart-cast flags.
            SW.WriteLine(@";============================================================");
            SW.WriteLine("");
            SW.WriteLine(@";===================Spellbook/Learn Ability==================");
            tempStr = StringUtils.BoolToYesNo(SA_X0Y0_IsSmartBox.Checked);
            writeStr = "SA_X0Y0 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(SA_X1Y0_IsSmartBox.Checked);
            writeStr = "SA_X1Y0 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(SA_X2Y0_IsSmartBox.Checked);
            writeStr = "SA_X2Y0 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(SA_X3Y0_IsSmartBox.Checked);
            writeStr = "SA_X3Y0 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(SA_X0Y1_IsSmartBox.Checked);
            writeStr = "SA_X0Y1 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(SA_X1Y1_IsSmartBox.Checked);
            writeStr = "SA_X1Y1 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(SA_X2Y1_IsSmartBox.Checked);
            writeStr = "SA_X2Y1 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(SA_X3Y1_IsSmartBox.Checked);
            writeStr = "SA_X3Y1 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(SA_X0Y2_IsSmartBox.Checked);
            writeStr = "SA_X0Y2 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(SA_X1Y2_IsSmartBox.Checked);
            writeStr = "SA_X1Y2 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(SA_X2Y2_IsSmartBox.Checked);
            writeStr = "SA_X2Y2 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(SA_X3Y2_IsSmartBox.Checked);
            writeStr = "SA_X3Y2 = ";
            SW.WriteLine(writeStr + tempStr);


            // Switches the banner for the NS_ flags. With these, the section holds 42 flags, one
            // per keybind slot.
            SW.WriteLine(@";============================================================");
            SW.WriteLine("");
            SW.WriteLine(@";========================Neutral/Shops=======================");
            tempStr = StringUtils.BoolToYesNo(NS_X0Y0_IsSmartBox.Checked);
            writeStr = "NS_X0Y0 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(NS_X1Y0_IsSmartBox.Checked);
            writeStr = "NS_X1Y0 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(NS_X2Y0_IsSmartBox.Checked);
            writeStr = "NS_X2Y0 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(NS_X3Y0_IsSmartBox.Checked);
            writeStr = "NS_X3Y0 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(NS_X0Y1_IsSmartBox.Checked);
            writeStr = "NS_X0Y1 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(NS_X1Y1_IsSmartBox.Checked);
            writeStr = "NS_X1Y1 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(NS_X2Y1_IsSmartBox.Checked);
            writeStr = "NS_X2Y1 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(NS_X3Y1_IsSmartBox.Checked);
            writeStr = "NS_X3Y1 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(NS_X0Y2_IsSmartBox.Checked);
            writeStr = "NS_X0Y2 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(NS_X1Y2_IsSmartBox.Checked);
            writeStr = "NS_X1Y2 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(NS_X2Y2_IsSmartBox.Checked);
            writeStr = "NS_X2Y2 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(NS_X3Y2_IsSmartBox.Checked);
            writeStr = "NS_X3Y2 = ";
            SW.WriteLine(writeStr + tempStr);


            // Closes the last banner of [SMARTCAST].
            SW.WriteLine(@";============================================================");
            SW.WriteLine("");

            //====================HERO BINDS================================================================================                                                     
            SW.WriteLine("[HEROBINDS]");
            // [HEROBINDS] writes one ENABLE flag. Then, for each of seven hero slots, it writes a
            // KEY_n caption and a MOVECAMERA_n check state interleaved, so slot 3 gives KEY_3
            // followed by MOVECAMERA_3.
            tempStr = StringUtils.BoolToYesNo(Heroes_Binds_Section_CB.Checked);
            writeStr = "ENABLE = ";
            SW.WriteLine(writeStr + tempStr);
            // Slot numbering starts at 1 here, unlike the 0-based Key and Msg pairs in
            // [QUICKCHAT].
            tempStr = Hero_1_Button.Text;
            writeStr = "KEY_1 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(Hero_1_CheckBox.Checked);
            writeStr = "MOVECAMERA_1 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = Hero_2_Button.Text;
            writeStr = "KEY_2 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(Hero_2_CheckBox.Checked);
            writeStr = "MOVECAMERA_2 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = Hero_3_Button.Text;
            writeStr = "KEY_3 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(Hero_3_CheckBox.Checked);
            writeStr = "MOVECAMERA_3 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = Hero_4_Button.Text;
            writeStr = "KEY_4 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(Hero_4_CheckBox.Checked);
            writeStr = "MOVECAMERA_4 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = Hero_5_Button.Text;
            writeStr = "KEY_5 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(Hero_5_CheckBox.Checked);
            writeStr = "MOVECAMERA_5 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = Hero_6_Button.Text;
            writeStr = "KEY_6 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(Hero_6_CheckBox.Checked);
            writeStr = "MOVECAMERA_6 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = Hero_7_Button.Text;
            writeStr = "KEY_7 = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(Hero_7_CheckBox.Checked);
            writeStr = "MOVECAMERA_7 = ";
            SW.WriteLine(writeStr + tempStr);
            // CAMERAMOVETIMEOUT is free text from a text box, saved unparsed.
            tempStr = Heroes_CameraMoveTimeoutTB.Text;
            writeStr = "CAMERAMOVETIMEOUT = ";
            SW.WriteLine(writeStr + tempStr);
            // CAMERAMOVECONTROL stores the combo box's SelectedIndex, not the item text, and
            // string concatenation turns the int into text. With no selection the value is -1, and
            // reordering the combo box items changes what a stored index means.
            SW.WriteLine("CAMERAMOVECONTROL = " + Heroes_CameraControl_ComboBox.SelectedIndex);
            SW.WriteLine("");

            //====================CAMERA================================================================================

            SW.WriteLine("[CAMERA]");
            // [CAMERA] holds one flag plus six free-text step and distance values, written
            // unparsed. It writes no trailing blank line, because the [DELAY] block begins with
            // one.
            tempStr = StringUtils.BoolToYesNo(CameraStepsCheckBox.Checked);
            writeStr = "CAMERAMODIFIABLE = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = DistanceStepTextBox.Text;
            writeStr = "DISTANCESTEP = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = HeightStepTextBox.Text;
            writeStr = "HEIGHTSTEP = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = YawStepBox.Text;
            writeStr = "YAWSTEP = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = PitchStepBox.Text;
            writeStr = "PITCHSTEP = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = FarZTextBox.Text;
            writeStr = "FARZ = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = FogZTextBox.Text;
            writeStr = "FOGZ = ";
            SW.WriteLine(writeStr + tempStr);


            //=============================DELAY==========================/
            SW.WriteLine("");
            // [DELAY] holds an on/off flag and four delay values copied from text boxes.
            SW.WriteLine("[DELAY]");
            tempStr = StringUtils.BoolToYesNo(DelaySettingsCB.Checked);
            writeStr = "ISENABLED = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = GameStartTextBox.Text;
            writeStr = "GAMESTART = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = LANDelayTextBox.Text;
            writeStr = "LAN = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = BattleNetDelayTextBox.Text;
            // The key text contains a dot, BATTLE.NET, and is written as a plain key with the dot
            // included.
            writeStr = "BATTLE.NET = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = RMCDelayTextBox.Text;
            writeStr = "RMCCLICK = ";
            SW.WriteLine(writeStr + tempStr);
            SW.WriteLine("");

            //====================INTERFACE================================================================================

            SW.WriteLine("[INTERFACE]");
            // [INTERFACE] writes 23 on/off flags, one per check box, all through BoolToYesNo with
            // tempString as the holder.
            tempString = StringUtils.BoolToYesNo(IsCustomUIDraw.Checked);
            writeStr = "ISCUSTOMUIDRAW = ";
            SW.WriteLine(writeStr + tempString);
            tempString = StringUtils.BoolToYesNo(UI_Mod_SlimMouse_CB.Checked);
            writeStr = "ISSLIMCURSOR = ";
            SW.WriteLine(writeStr + tempString);
            tempString = StringUtils.BoolToYesNo(HeroOverheadTipCB.Checked);
            writeStr = "ISHEROOVERHEADTIP = ";
            SW.WriteLine(writeStr + tempString);
            tempString = StringUtils.BoolToYesNo(IsBlackBarsBox.Checked);
            writeStr = "ISBLACKBARS = ";
            SW.WriteLine(writeStr + tempString);
            tempString = StringUtils.BoolToYesNo(IsInfoBarBox.Checked);
            writeStr = "ISINFOBAR = ";
            SW.WriteLine(writeStr + tempString);
            tempString = StringUtils.BoolToYesNo(IsItemBarBox.Checked);
            writeStr = "ISITEMBAR = ";
            SW.WriteLine(writeStr + tempString);
            tempString = StringUtils.BoolToYesNo(IsAbilityBarBox.Checked);
            writeStr = "ISABILITYBAR = ";
            SW.WriteLine(writeStr + tempString);
            tempString = StringUtils.BoolToYesNo(IsAllyAbilityBarCB.Checked);
            writeStr = "ISALLYABILITYBAR = ";
            SW.WriteLine(writeStr + tempString);
            tempString = StringUtils.BoolToYesNo(IsReplayPanelCB.Checked);
            writeStr = "ISREPLAYPANEL = ";
            SW.WriteLine(writeStr + tempString);
            tempString = StringUtils.BoolToYesNo(IsTimeOfDayIndicatorBox.Checked);
            writeStr = "ISTIMEOFDAYINDICATOR = ";
            SW.WriteLine(writeStr + tempString);
            tempString = StringUtils.BoolToYesNo(IsInventoryCover.Checked);
            writeStr = "ISINVENTORYCOVER = ";
            SW.WriteLine(writeStr + tempString);
            tempString = StringUtils.BoolToYesNo(IsHeroBarBox.Checked);
            writeStr = "ISHEROBAR = ";
            SW.WriteLine(writeStr + tempString);
            // ISLEADERBOARD and ISMULTIBOARD are read from IsShowLeaderboard and IsShowMultiboard;
            // the key names drop the "Show".
            tempString = StringUtils.BoolToYesNo(IsShowLeaderboard.Checked);
            writeStr = "ISLEADERBOARD = ";
            SW.WriteLine(writeStr + tempString);
            tempString = StringUtils.BoolToYesNo(IsShowMultiboard.Checked);
            writeStr = "ISMULTIBOARD = ";
            SW.WriteLine(writeStr + tempString);
            tempString = StringUtils.BoolToYesNo(IsPeonBarBox.Checked);
            writeStr = "ISPEONBAR = ";
            SW.WriteLine(writeStr + tempString);
            tempString = StringUtils.BoolToYesNo(IsPortraitBox.Checked);
            writeStr = "ISPORTRAIT = ";
            SW.WriteLine(writeStr + tempString);
            // ISCONSOLE is read from IsSimpleConsoleBox. Here and elsewhere key and control names
            // differ, so trace a setting by its key string.
            tempString = StringUtils.BoolToYesNo(IsSimpleConsoleBox.Checked);
            writeStr = "ISCONSOLE = ";
            SW.WriteLine(writeStr + tempString);
            tempString = StringUtils.BoolToYesNo(IsResourceBarBox.Checked);
            writeStr = "ISRESOURCEBAR = ";
            SW.WriteLine(writeStr + tempString);
            tempString = StringUtils.BoolToYesNo(IsUpperMenuBarBox.Checked);
            writeStr = "ISUPPERMENUBAR = ";
            SW.WriteLine(writeStr + tempString);
            tempString = StringUtils.BoolToYesNo(IsMiniMapBox.Checked);
            writeStr = "ISMINIMAP = ";
            SW.WriteLine(writeStr + tempString);
            tempString = StringUtils.BoolToYesNo(IsMinimapButtonsBox.Checked);
            writeStr = "ISMINIMAPBUTTONS = ";
            SW.WriteLine(writeStr + tempString);
            tempString = StringUtils.BoolToYesNo(IsTooltipBox.Checked);
            writeStr = "ISTOOLTIP = ";
            SW.WriteLine(writeStr + tempString);
            tempString = StringUtils.BoolToYesNo(IsAttachTooltip.Checked);
            writeStr = "ISATTACHTOOLTIP = ";
            SW.WriteLine(writeStr + tempString);
            SW.WriteLine("");


            //====================UPGRADED UI================================================================================
            SW.WriteLine("[UPGRADEDUI]");
            // [UPGRADEDUI] holds two flags and ASPECTRATIOID.
            tempString = StringUtils.BoolToYesNo(UpgradedUICB.Checked);
            writeStr = "ISENABLED = ";
            SW.WriteLine(writeStr + tempString);
            tempString = StringUtils.BoolToYesNo(UP_UI_AutoAspectRatio_CB.Checked);
            writeStr = "ISAUTOASPECTRATIO = ";
            SW.WriteLine(writeStr + tempString);
            // SelectedIndex.ToString gives "-1" when no item is selected and otherwise a 0-based
            // position, for example "2" for the third item. The stored value therefore depends on
            // the order of the combo box items.
            tempString = UP_UI_AspectRatio_CBox.SelectedIndex.ToString();
            writeStr = "ASPECTRATIOID = ";
            SW.WriteLine(writeStr + tempString);
            SW.WriteLine("");

            //====================QUICKCHAT================================================================================
            SW.WriteLine("[QUICKCHAT]");
            // [QUICKCHAT] writes SENDTOALL first, then one Key and Msg pair per MSGList row.
            tempString = StringUtils.BoolToYesNo(SendToAllCheckBox.Checked);
            writeStr = "SENDTOALL = ";
            SW.WriteLine(writeStr + tempString);
            // Walks the list rows in display order. With no rows only SENDTOALL is written. With
            // two rows the lines are Key0, Msg0, Key1, Msg1, numbered from 0 with no gaps.
            for (int i = 0; i < MSGList.Items.Count; i++)
            {
                // SubItems[0] of a ListViewItem is the item's own text, used here as the row's
                // key. Each row also needs a second subitem, because index 1 is read below for the
                // message.
                string valueStr = MSGList.Items[i].SubItems[0].Text;
                // writeStr is built back to front. " = " comes first, then "Key" plus the index is
                // put in front, giving for example "Key0 = ".
                writeStr = " = ";
                writeStr = "Key" + i + writeStr;
                SW.WriteLine(writeStr + valueStr);
                // SubItems[1] is the message text. A row without a second subitem makes this index
                // throw, which ends the save after the lines already written.
                valueStr = MSGList.Items[i].SubItems[1].Text;
                writeStr = " = ";
                // Same back-to-front build, giving "Msg0 = " for the first row.
                writeStr = "Msg" + i + writeStr;
                SW.WriteLine(writeStr + valueStr);
            }
            SW.WriteLine("");
            //=====================LAUNCHER==============================
            SW.WriteLine("[LAUNCHER]");
            // [LAUNCHER] copies paths, arguments, a process name and a DLL name from text boxes,
            // plus several on/off flags, all written unchanged, backslashes and spaces included.
            tempStr = GamePathTextBox.Text;
            writeStr = "GAMEPATH = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = LaunchArgumentsTextBox.Text;
            writeStr = "ARGUMENTS = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(BorderlessCheckBox.Checked);
            writeStr = "BORDERLESS = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = ProcessNameTextBox.Text;
            writeStr = "PROCESSNAME = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(AutoInjectorCB.Checked);
            writeStr = "AUTOINJECTOR = ";
            SW.WriteLine(writeStr + tempStr);
            // PROCESS_SEARCH_DELAY takes AutoInjectorDelayTB's text, not a parsed number.
            tempStr = AutoInjectorDelayTB.Text;
            writeStr = "PROCESS_SEARCH_DELAY = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(LoadAddLibrariesCB.Checked);
            writeStr = "LOAD_ADD_LIBRARIES = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = InjectedDllNameBox.Text;
            writeStr = "DLLNAME = ";
            SW.WriteLine(writeStr + tempStr);
            tempStr = StringUtils.BoolToYesNo(AutoInjectOnLaunchCheckBox.Checked);
            writeStr = "AUTOINJECT_WFE = ";
            SW.WriteLine(writeStr + tempStr);
            // LIBRARIESPATH is the last entry; the blank line after it ends the file.
            tempStr = AddLibPathTextBox.Text;
            writeStr = "LIBRARIESPATH = ";
            SW.WriteLine(writeStr + tempStr);
            SW.WriteLine("");
            // Close flushes the buffered text to disk. The using declaration on SW disposes the
            // writer again at method exit, which is harmless after Close. If a control read throws
            // partway, that disposal still runs, and the file keeps only the lines written before
            // the failure.
            SW.Close();
        }

        /// <summary>
        /// Saves the current control state to WFEConfig.ini, the fixed file name used here.
        /// </summary>
        public void UpdateConfig()
        {
            // The path is relative, so it resolves against the process's current working
            // directory, which need not be the folder of the executable. Any existing file of that
            // name there is replaced.
            WriteConfig(@".\WFEConfig.ini");
        }
    }
}
