/*
 * Declares shared members of the form: an icon structure laid out for native interop, Hangul jamo
 * tables with the Unicode syllable range, and delegate types for message callbacks.
 */
using kjuclass;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using dravalio.schoolmaster.month_gongmun;

namespace dravalio.schoolmaster.month_gongmun
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Field order follows the Win32 ICONINFO layout; fIcon marshals as a 4-byte BOOL, and
        /// hotspots apply only to cursors, where fIcon is false.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct IconInfo
        {
            public bool fIcon;
            public int xHotspot;
            public int yHotspot;

            public nint hbmMask;
            public nint hbmColor;
        }

        private static string m_ChoSungTbl = "ㄱㄲㄴㄷㄸㄹㅁㅂㅃㅅㅆㅇㅈㅉㅊㅋㅌㅍㅎ";
        private static string m_JungSungTbl = "ㅏㅐㅑㅒㅓㅔㅕㅖㅗㅘㅙㅚㅛㅜㅝㅞㅟㅠㅡㅢㅣ";
        /// <summary>
        /// Index 0 is a space meaning no final consonant, giving 28 entries; 19 initials × 21
        /// medials × 28 finals = 11172 syllables, so 0xAC00 + 11171 = 0xD7A3.
        /// </summary>
        private static string m_JongSungTbl = " ㄱㄲㄳㄴㄵㄶㄷㄹㄺㄻㄼㄽㄾㄿㅀㅁㅂㅄㅅㅆㅇㅈㅊㅋㅌㅍㅎ";
        private static ushort m_UniCodeHangulBase = 0xAC00;
        private static ushort m_UniCodeHangulLast = 0xD7a3;  // 55199

        public delegate void ShowMessage(string message);
        public delegate void event_ecothred(string mess);
        public delegate void event_webthred(List<string> msg, string gongji, List<string> mynae, List<string> smj);
    }
}
