/*
 * Builds the form's table that maps each key position to its on-screen picture box, display label
 * and keyboard zone, then fills in each key's current assignment read from the keyboard through
 * AppData.TD_KBLib. The shared keySetFuncDict field is cleared and refilled with new KeySetFunc
 * objects, so no assignment from an earlier load survives. A 576-byte buffer of 4-byte records is
 * then read in one call. Each record whose first byte names a key in the table sets that entry's
 * function kind and, depending on the kind, a remap target, mouse function, media function or
 * macro name. Macro names need a second library call per key. If the bulk read fails, a message
 * box is shown and the table keeps only its layout data.
 */
using DSAPI;
using System;
using System.Text;
using System.Windows.Forms;

namespace DeviceManage
{
    public partial class KeyChangeMKB600 : FormBase
    {
        /// <summary>
        /// Runs in two phases on keySetFuncDict. First it adds 104 entries, one per key position,
        /// each tied to its own control from pictureBoxKey1 to pictureBoxKey104 in the order of the
        /// Add calls. Then it overlays the assignments read from the device. The second phase
        /// depends on the first, since a record is applied only when its key code is already a
        /// dictionary key. NoInlining stops the JIT from inlining this method into its callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void LoadKeySettings()
        {
            // Entries are grouped by zone: function row, then main block, editing keys and number
            // pad. KeyArea is set per entry, so the order of the Add calls does not affect the
            // lookups below.
            // DeviceChanged runs this again, so the table is rebuilt from empty.
            this.keySetFuncDict.Clear();
            // Each entry gets a fresh KeySetFunc instance, and the local is only reassigned before
            // each Add. The dictionary values therefore never share an object, so setting SetFunc
            // or MacroName on one key later cannot show up on another.
            KeySetFunc keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Function;
            // Keys whose label is not simply the enum member name take their KeyName from
            // StringDecodeUtils.GetString with a numeric id. F1 to F12, the letters and Tab use
            // ToString on the member instead.
            keySetFunc.KeyName = StringDecodeUtils.GetString(10456);
            keySetFunc.KeyControl = this.pictureBoxKey1;
            // Dictionary.Add throws ArgumentException on a repeated key, so each KeyLocationEnum
            // member may appear only once in this list. A second entry for the same key would end
            // the load at that line, before the device is read.
            this.keySetFuncDict.Add(KeyLocationEnum.Escape, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Function;
            // ToString on an enum member returns its declared name, so this entry is labelled F1;
            // renaming the member would change the text shown for the key.
            keySetFunc.KeyName = KeyLocationEnum.F1.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey2;
            this.keySetFuncDict.Add(KeyLocationEnum.F1, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Function;
            keySetFunc.KeyName = KeyLocationEnum.F2.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey3;
            this.keySetFuncDict.Add(KeyLocationEnum.F2, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Function;
            keySetFunc.KeyName = KeyLocationEnum.F3.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey4;
            this.keySetFuncDict.Add(KeyLocationEnum.F3, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Function;
            keySetFunc.KeyName = KeyLocationEnum.F4.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey5;
            this.keySetFuncDict.Add(KeyLocationEnum.F4, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Function;
            keySetFunc.KeyName = KeyLocationEnum.F5.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey6;
            this.keySetFuncDict.Add(KeyLocationEnum.F5, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Function;
            keySetFunc.KeyName = KeyLocationEnum.F6.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey7;
            this.keySetFuncDict.Add(KeyLocationEnum.F6, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Function;
            keySetFunc.KeyName = KeyLocationEnum.F7.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey8;
            this.keySetFuncDict.Add(KeyLocationEnum.F7, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Function;
            keySetFunc.KeyName = KeyLocationEnum.F8.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey9;
            this.keySetFuncDict.Add(KeyLocationEnum.F8, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Function;
            keySetFunc.KeyName = KeyLocationEnum.F9.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey10;
            this.keySetFuncDict.Add(KeyLocationEnum.F9, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Function;
            keySetFunc.KeyName = KeyLocationEnum.F10.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey11;
            this.keySetFuncDict.Add(KeyLocationEnum.F10, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Function;
            keySetFunc.KeyName = KeyLocationEnum.F11.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey12;
            this.keySetFuncDict.Add(KeyLocationEnum.F11, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Function;
            keySetFunc.KeyName = KeyLocationEnum.F12.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey13;
            this.keySetFuncDict.Add(KeyLocationEnum.F12, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Function;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10466);
            keySetFunc.KeyControl = this.pictureBoxKey14;
            // PrintScreen, Scroll and Pause close the function zone; every entry up to here is
            // tagged KeyArea.Function and uses picture boxes 1 to 16.
            this.keySetFuncDict.Add(KeyLocationEnum.PrintScreen, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Function;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10482);
            keySetFunc.KeyControl = this.pictureBoxKey15;
            this.keySetFuncDict.Add(KeyLocationEnum.Scroll, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Function;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10498);
            keySetFunc.KeyControl = this.pictureBoxKey16;
            this.keySetFuncDict.Add(KeyLocationEnum.Pause, keySetFunc);
            // The main zone starts with the digit keys D1 to D9 and then D0, each labelled from
            // StringDecodeUtils, on picture boxes 17 to 26.
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10524);
            keySetFunc.KeyControl = this.pictureBoxKey17;
            this.keySetFuncDict.Add(KeyLocationEnum.D1, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10532);
            keySetFunc.KeyControl = this.pictureBoxKey18;
            this.keySetFuncDict.Add(KeyLocationEnum.D2, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10540);
            keySetFunc.KeyControl = this.pictureBoxKey19;
            this.keySetFuncDict.Add(KeyLocationEnum.D3, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10548);
            keySetFunc.KeyControl = this.pictureBoxKey20;
            this.keySetFuncDict.Add(KeyLocationEnum.D4, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10556);
            keySetFunc.KeyControl = this.pictureBoxKey21;
            this.keySetFuncDict.Add(KeyLocationEnum.D5, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10564);
            keySetFunc.KeyControl = this.pictureBoxKey22;
            this.keySetFuncDict.Add(KeyLocationEnum.D6, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10572);
            keySetFunc.KeyControl = this.pictureBoxKey23;
            this.keySetFuncDict.Add(KeyLocationEnum.D7, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10580);
            keySetFunc.KeyControl = this.pictureBoxKey24;
            this.keySetFuncDict.Add(KeyLocationEnum.D8, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10588);
            keySetFunc.KeyControl = this.pictureBoxKey25;
            this.keySetFuncDict.Add(KeyLocationEnum.D9, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10596);
            keySetFunc.KeyControl = this.pictureBoxKey26;
            this.keySetFuncDict.Add(KeyLocationEnum.D0, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            // Letters A to Z use the member name as label and take picture boxes 27 to 52 in
            // alphabetical order.
            keySetFunc.KeyName = KeyLocationEnum.A.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey27;
            this.keySetFuncDict.Add(KeyLocationEnum.A, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = KeyLocationEnum.B.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey28;
            this.keySetFuncDict.Add(KeyLocationEnum.B, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = KeyLocationEnum.C.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey29;
            this.keySetFuncDict.Add(KeyLocationEnum.C, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = KeyLocationEnum.D.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey30;
            this.keySetFuncDict.Add(KeyLocationEnum.D, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = KeyLocationEnum.E.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey31;
            this.keySetFuncDict.Add(KeyLocationEnum.E, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = KeyLocationEnum.F.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey32;
            this.keySetFuncDict.Add(KeyLocationEnum.F, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = KeyLocationEnum.G.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey33;
            this.keySetFuncDict.Add(KeyLocationEnum.G, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = KeyLocationEnum.H.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey34;
            this.keySetFuncDict.Add(KeyLocationEnum.H, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = KeyLocationEnum.I.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey35;
            this.keySetFuncDict.Add(KeyLocationEnum.I, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = KeyLocationEnum.J.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey36;
            this.keySetFuncDict.Add(KeyLocationEnum.J, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = KeyLocationEnum.K.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey37;
            this.keySetFuncDict.Add(KeyLocationEnum.K, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = KeyLocationEnum.L.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey38;
            this.keySetFuncDict.Add(KeyLocationEnum.L, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = KeyLocationEnum.M.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey39;
            this.keySetFuncDict.Add(KeyLocationEnum.M, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = KeyLocationEnum.N.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey40;
            this.keySetFuncDict.Add(KeyLocationEnum.N, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = KeyLocationEnum.O.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey41;
            this.keySetFuncDict.Add(KeyLocationEnum.O, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = KeyLocationEnum.P.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey42;
            this.keySetFuncDict.Add(KeyLocationEnum.P, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = KeyLocationEnum.Q.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey43;
            this.keySetFuncDict.Add(KeyLocationEnum.Q, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = KeyLocationEnum.R.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey44;
            this.keySetFuncDict.Add(KeyLocationEnum.R, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = KeyLocationEnum.S.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey45;
            this.keySetFuncDict.Add(KeyLocationEnum.S, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = KeyLocationEnum.T.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey46;
            this.keySetFuncDict.Add(KeyLocationEnum.T, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = KeyLocationEnum.U.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey47;
            this.keySetFuncDict.Add(KeyLocationEnum.U, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = KeyLocationEnum.V.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey48;
            this.keySetFuncDict.Add(KeyLocationEnum.V, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = KeyLocationEnum.W.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey49;
            this.keySetFuncDict.Add(KeyLocationEnum.W, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = KeyLocationEnum.X.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey50;
            this.keySetFuncDict.Add(KeyLocationEnum.X, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = KeyLocationEnum.Y.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey51;
            this.keySetFuncDict.Add(KeyLocationEnum.Y, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = KeyLocationEnum.Z.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey52;
            this.keySetFuncDict.Add(KeyLocationEnum.Z, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10516);
            keySetFunc.KeyControl = this.pictureBoxKey53;
            // From here the main zone continues with punctuation and control keys, one picture box
            // per entry, with the number rising by one each time; Oemtilde takes pictureBoxKey53.
            this.keySetFuncDict.Add(KeyLocationEnum.Oemtilde, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10604);
            keySetFunc.KeyControl = this.pictureBoxKey54;
            this.keySetFuncDict.Add(KeyLocationEnum.OemMinus, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10612);
            keySetFunc.KeyControl = this.pictureBoxKey55;
            this.keySetFuncDict.Add(KeyLocationEnum.Oemplus, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10620);
            keySetFunc.KeyControl = this.pictureBoxKey56;
            this.keySetFuncDict.Add(KeyLocationEnum.Back, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = KeyLocationEnum.Tab.ToString();
            keySetFunc.KeyControl = this.pictureBoxKey57;
            // Tab keeps its member name as label, unlike the punctuation keys around it.
            this.keySetFuncDict.Add(KeyLocationEnum.Tab, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10700);
            keySetFunc.KeyControl = this.pictureBoxKey58;
            this.keySetFuncDict.Add(KeyLocationEnum.OemOpenBrackets, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10708);
            keySetFunc.KeyControl = this.pictureBoxKey59;
            this.keySetFuncDict.Add(KeyLocationEnum.OemCloseBrackets, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10716);
            keySetFunc.KeyControl = this.pictureBoxKey60;
            this.keySetFuncDict.Add(KeyLocationEnum.OemPipe, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10788);
            keySetFunc.KeyControl = this.pictureBoxKey61;
            this.keySetFuncDict.Add(KeyLocationEnum.Capital, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10800);
            keySetFunc.KeyControl = this.pictureBoxKey62;
            this.keySetFuncDict.Add(KeyLocationEnum.OemSemicolon, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10808);
            keySetFunc.KeyControl = this.pictureBoxKey63;
            this.keySetFuncDict.Add(KeyLocationEnum.OemQuotes, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10816);
            keySetFunc.KeyControl = this.pictureBoxKey64;
            this.keySetFuncDict.Add(KeyLocationEnum.Return, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10824);
            keySetFunc.KeyControl = this.pictureBoxKey65;
            // Left and right modifiers are separate keys (LShiftKey and RShiftKey, LControlKey and
            // RControlKey, LMenu and RMenu, LWin and RWin), so each side can hold its own
            // assignment.
            this.keySetFuncDict.Add(KeyLocationEnum.LShiftKey, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10840);
            keySetFunc.KeyControl = this.pictureBoxKey66;
            this.keySetFuncDict.Add(KeyLocationEnum.Oemcomma, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10848);
            keySetFunc.KeyControl = this.pictureBoxKey67;
            this.keySetFuncDict.Add(KeyLocationEnum.OemPeriod, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10856);
            keySetFunc.KeyControl = this.pictureBoxKey68;
            this.keySetFuncDict.Add(KeyLocationEnum.OemQuestion, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10864);
            keySetFunc.KeyControl = this.pictureBoxKey69;
            this.keySetFuncDict.Add(KeyLocationEnum.RShiftKey, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10940);
            keySetFunc.KeyControl = this.pictureBoxKey70;
            this.keySetFuncDict.Add(KeyLocationEnum.LControlKey, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10954);
            keySetFunc.KeyControl = this.pictureBoxKey71;
            this.keySetFuncDict.Add(KeyLocationEnum.LWin, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10966);
            keySetFunc.KeyControl = this.pictureBoxKey72;
            this.keySetFuncDict.Add(KeyLocationEnum.LMenu, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10978);
            keySetFunc.KeyControl = this.pictureBoxKey73;
            // Space is listed among the bottom-row keys that run from LControlKey to RControlKey,
            // the last main-zone entry.
            this.keySetFuncDict.Add(KeyLocationEnum.Space, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10986);
            keySetFunc.KeyControl = this.pictureBoxKey74;
            this.keySetFuncDict.Add(KeyLocationEnum.RMenu, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10998);
            keySetFunc.KeyControl = this.pictureBoxKey75;
            this.keySetFuncDict.Add(KeyLocationEnum.RWin, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = StringDecodeUtils.GetString(11010);
            keySetFunc.KeyControl = this.pictureBoxKey76;
            this.keySetFuncDict.Add(KeyLocationEnum.App, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Main;
            keySetFunc.KeyName = StringDecodeUtils.GetString(11018);
            keySetFunc.KeyControl = this.pictureBoxKey77;
            this.keySetFuncDict.Add(KeyLocationEnum.RControlKey, keySetFunc);
            // The editing zone holds Insert, Home, PageUp, Delete, End and PageDown, then the four
            // arrows, all tagged KeyArea.Editor on picture boxes 78 to 87.
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Editor;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10628);
            keySetFunc.KeyControl = this.pictureBoxKey78;
            this.keySetFuncDict.Add(KeyLocationEnum.Insert, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Editor;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10638);
            keySetFunc.KeyControl = this.pictureBoxKey79;
            this.keySetFuncDict.Add(KeyLocationEnum.Home, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Editor;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10650);
            keySetFunc.KeyControl = this.pictureBoxKey80;
            this.keySetFuncDict.Add(KeyLocationEnum.PageUp, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Editor;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10724);
            keySetFunc.KeyControl = this.pictureBoxKey81;
            this.keySetFuncDict.Add(KeyLocationEnum.Delete, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Editor;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10734);
            keySetFunc.KeyControl = this.pictureBoxKey82;
            this.keySetFuncDict.Add(KeyLocationEnum.End, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Editor;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10744);
            keySetFunc.KeyControl = this.pictureBoxKey83;
            this.keySetFuncDict.Add(KeyLocationEnum.PageDown, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Editor;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10880);
            keySetFunc.KeyControl = this.pictureBoxKey84;
            // Arrow keys are added as Up, Down, Left, Right, so picture boxes 84 to 87 follow that
            // order.
            this.keySetFuncDict.Add(KeyLocationEnum.Up, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Editor;
            keySetFunc.KeyName = StringDecodeUtils.GetString(11042);
            keySetFunc.KeyControl = this.pictureBoxKey85;
            this.keySetFuncDict.Add(KeyLocationEnum.Down, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Editor;
            keySetFunc.KeyName = StringDecodeUtils.GetString(11032);
            keySetFunc.KeyControl = this.pictureBoxKey86;
            this.keySetFuncDict.Add(KeyLocationEnum.Left, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.Editor;
            keySetFunc.KeyName = StringDecodeUtils.GetString(11052);
            keySetFunc.KeyControl = this.pictureBoxKey87;
            this.keySetFuncDict.Add(KeyLocationEnum.Right, keySetFunc);
            // The number-pad zone, from NumLock to Decimal, is the last 17 entries, on picture
            // boxes 88 to 104.
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.NumberPad;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10662);
            keySetFunc.KeyControl = this.pictureBoxKey88;
            this.keySetFuncDict.Add(KeyLocationEnum.NumLock, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.NumberPad;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10682);
            keySetFunc.KeyControl = this.pictureBoxKey89;
            this.keySetFuncDict.Add(KeyLocationEnum.Divide, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.NumberPad;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10688);
            keySetFunc.KeyControl = this.pictureBoxKey90;
            this.keySetFuncDict.Add(KeyLocationEnum.Multiply, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.NumberPad;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10694);
            keySetFunc.KeyControl = this.pictureBoxKey91;
            this.keySetFuncDict.Add(KeyLocationEnum.Subtract, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.NumberPad;
            keySetFunc.KeyName = StringDecodeUtils.GetString(942);
            keySetFunc.KeyControl = this.pictureBoxKey92;
            // KeyLocationEnum.Add is the number-pad key used as the dictionary key here; it has
            // nothing to do with the Dictionary.Add method being called.
            this.keySetFuncDict.Add(KeyLocationEnum.Add, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.NumberPad;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10926);
            keySetFunc.KeyControl = this.pictureBoxKey93;
            // NumPadEnter has its own entry, separate from Return in the main zone, so the two can
            // carry different assignments.
            this.keySetFuncDict.Add(KeyLocationEnum.NumPadEnter, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.NumberPad;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10890);
            keySetFunc.KeyControl = this.pictureBoxKey94;
            this.keySetFuncDict.Add(KeyLocationEnum.NumPad1, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.NumberPad;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10904);
            keySetFunc.KeyControl = this.pictureBoxKey95;
            this.keySetFuncDict.Add(KeyLocationEnum.NumPad2, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.NumberPad;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10910);
            keySetFunc.KeyControl = this.pictureBoxKey96;
            this.keySetFuncDict.Add(KeyLocationEnum.NumPad3, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.NumberPad;
            keySetFunc.KeyName = StringDecodeUtils.GetString(9742);
            keySetFunc.KeyControl = this.pictureBoxKey97;
            this.keySetFuncDict.Add(KeyLocationEnum.NumPad4, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.NumberPad;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10274);
            keySetFunc.KeyControl = this.pictureBoxKey98;
            this.keySetFuncDict.Add(KeyLocationEnum.NumPad5, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.NumberPad;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10312);
            keySetFunc.KeyControl = this.pictureBoxKey99;
            this.keySetFuncDict.Add(KeyLocationEnum.NumPad6, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.NumberPad;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10756);
            keySetFunc.KeyControl = this.pictureBoxKey100;
            this.keySetFuncDict.Add(KeyLocationEnum.NumPad7, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.NumberPad;
            keySetFunc.KeyName = StringDecodeUtils.GetString(9236);
            keySetFunc.KeyControl = this.pictureBoxKey101;
            this.keySetFuncDict.Add(KeyLocationEnum.NumPad8, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.NumberPad;
            keySetFunc.KeyName = StringDecodeUtils.GetString(10772);
            keySetFunc.KeyControl = this.pictureBoxKey102;
            this.keySetFuncDict.Add(KeyLocationEnum.NumPad9, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.NumberPad;
            keySetFunc.KeyName = StringDecodeUtils.GetString(11062);
            keySetFunc.KeyControl = this.pictureBoxKey103;
            // NumPad0 comes after NumPad9, as D0 comes after D9 in the main zone. The order does
            // not affect lookups, but it decides which picture box number each key gets.
            this.keySetFuncDict.Add(KeyLocationEnum.NumPad0, keySetFunc);
            keySetFunc = new KeySetFunc();
            keySetFunc.KeyArea = KeyArea.NumberPad;
            keySetFunc.KeyName = StringDecodeUtils.GetString(11076);
            keySetFunc.KeyControl = this.pictureBoxKey104;
            // Decimal is the final entry, leaving the table with 104 keys before any device data
            // is applied.
            this.keySetFuncDict.Add(KeyLocationEnum.Decimal, keySetFunc);
            // 576 bytes hold 144 records of 4 bytes, more than the 104 keys in the table. num is
            // passed by ref together with the buffer.
            int num = 576;
            byte[] array = new byte[num];
            // GetAllKeyFunc fills array with the device's key records. A false return means no
            // record is applied at all.
            if (!AppData.TD_KBLib.GetAllKeyFunc(array, ref num))
            {
                // On failure the user sees a message box and the method returns. keySetFuncDict
                // still holds every key with its zone, label and picture box, but this method has
                // set no assignment on any of them.
                AppData.CustomMessageBox.ShowDialog(StringDecodeUtils.GetString(5664), StringDecodeUtils.GetString(29444));
                return;
            }
            // Record layout: byte 0 is the key code, byte 1 the function kind and byte 2 its
            // parameter; byte 3 is not read. With a 576-byte array the last record starts at 572,
            // so i + 2 reaches at most 574 and stays in bounds.
            for (int i = 0; i < array.Length; i += 4)
            {
                // The raw byte is cast straight to the enum, so a value with no named member still
                // gets through. Only codes that have an entry in keySetFuncDict are used; any other
                // record, including unused space at the end of the buffer, is skipped.
                KeyLocationEnum keyLocationEnum = (KeyLocationEnum)array[i];
                // For example, a record whose byte 0 equals (byte)KeyLocationEnum.F1 updates the
                // F1 entry. A byte that matches no entry leaves the table unchanged for that
                // record.
                if (this.keySetFuncDict.ContainsKey(keyLocationEnum))
                {
                    // SetFunc is stored before the switch for every matched record, so disabled
                    // and unlisted kinds still leave their function kind on the entry.
                    this.keySetFuncDict[keyLocationEnum].SetFunc = (FWBtnSetFunc)array[i + 1];
                    // Inside this switch, continue goes straight to the next record of the for
                    // loop. Break only leaves the switch and falls through to the macro-name
                    // lookup below, and only the two macro cases use it.
                    switch (this.keySetFuncDict[keyLocationEnum].SetFunc)
                    {
                        // A disabled key takes no parameter, so only SetFunc is kept and byte 2 is
                        // ignored.
                        case FWBtnSetFunc.BtnDisable:
                            continue;
                        // For a remap, byte 2 is the target key code. For example, a record [k,
                        // ReKeyLocation, t, x] sets entry k's ReKeyLocation to the key whose code
                        // is t. The target is cast without a check and need not be a key in the
                        // dictionary.
                        case FWBtnSetFunc.ReKeyLocation:
                            this.keySetFuncDict[keyLocationEnum].ReKeyLocation = (KeyLocationEnum)array[i + 2];
                            continue;
                        // Byte 2 is read as a mouse function here and as a media function in the
                        // next case; what the same byte means depends on byte 1.
                        case FWBtnSetFunc.MouseFunc:
                            this.keySetFuncDict[keyLocationEnum].MouseFunc = (FWMouseFunc)array[i + 2];
                            continue;
                        case FWBtnSetFunc.MediaFunc:
                            this.keySetFuncDict[keyLocationEnum].MediaFunc = (FWMediaFunc)array[i + 2];
                            continue;
                        // MacroName and MacroFunc both need the stored macro name, which is
                        // fetched for this key with a second library call after the switch.
                        case FWBtnSetFunc.MacroName:
                        case FWBtnSetFunc.MacroFunc:
                            break;
                        // Any other function kind keeps only SetFunc, and byte 2 is not read.
                        default:
                            continue;
                    }
                    // num is reset to 1024 to match the new buffer, because it still holds
                    // whatever value GetAllKeyFunc left in it. It is passed by ref, and its value
                    // after the call is taken as the byte count to decode.
                    num = 1024;
                    byte[] array2 = new byte[num];
                    // array[i] is passed as the raw key byte, the same value that was cast to
                    // keyLocationEnum.
                    AppData.TD_KBLib.GetKeyMacroName(array[i], array2, ref num);
                    // The bytes are read as UTF-8 and trailing '\0' characters are trimmed, since
                    // new char[1] is a one-element array holding '\0'. For example, the bytes for
                    // "ab" followed by two zero bytes, with num = 4, give "ab".
                    string text = Encoding.UTF8.GetString(array2, 0, num).TrimEnd(new char[1]);
                    // If num comes back as 0, or every decoded character was '\0', the name is
                    // empty. This also covers a buffer left all zeros with num still at 1024.
                    if (string.IsNullOrEmpty(text))
                    {
                        // The fallback label comes from StringDecodeUtils, so a macro key always
                        // gets a non-empty name in the table.
                        text = StringDecodeUtils.GetString(31506);
                    }
                    // MacroName is set only for the two macro kinds. Entries of any other kind
                    // keep whatever MacroName a new KeySetFunc starts with, since this method
                    // never assigns it for them.
                    this.keySetFuncDict[keyLocationEnum].MacroName = text;
                }
            }
        }
    }
}
