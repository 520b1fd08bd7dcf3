/*
 * Converts text containing ESC '|' escape sequences into printer control bytes, passes ordinary
 * characters through unchanged, and measures how wide each printed line is. A sequence is ESC,
 * '|', an optional decimal count m, an optional lowercase letter and an uppercase command letter.
 * DataValidateCheck replaces an accepted sequence with its bytes, or with nothing. For an
 * unrecognised sequence it copies ESC and '|' as text, so the rest prints literally. Size,
 * underline and start-of-line state live in local variables for one call. The line width count,
 * the widest line and the width carried into the next call are kept in inherited POSSetting
 * fields. Output is built in a StringBuilder at I_BufPtr, which is resynchronised to the builder's
 * length after each accepted sequence.
 */
using System;
using System.Text;

public class DoDataValidate : POSSetting
{
    public string DataValidateCheck(string Data)
    {
        // I_DataPtr is the read position in Data; I_BufPtr is where the next output is inserted
        // into buf.
        int I_DataPtr = 0;
        int I_BufPtr = 0;
        string SW_String;

        char ch;
        char Ch2;
        // LineSpc is the byte sent after ESC '!'. Bit 32 goes with CharWidth 1 in the C and hC
        // sequences. Bit 16 is set by C with m 3 or 4 and by vC, and bC adds 8.
        byte LineSpc = 0;
        // 1 only at a line start: it is set before the first character for the known line widths
        // and after each '\r' or '\n', and cleared by any other character. The cA and rA sequences
        // produce output only while it is 1.
        byte TakuCmdInFlag = 0;

        // The byte sent after GS '!' by hC and vC with m from 3 to 8: hC writes m - 1 into the
        // high nibble and vC writes m - 1 into the low nibble.
        byte N_Flag = 0;
        // 0 for none, or 1 or 2 as last set by uC; kept so later size changes can send the same
        // underline again.
        byte UnderlineFlag = 0;

        int N, LocalN, m;
        bool X_Flag;

        // Feed amount for uF, taken from the digits before the lowercase letter.
        long LN = 0;

        // Width of the current line in character units; each ordinary character adds CharWidth +
        // 1, so CharWidth 1 counts double.
        int TmpCharCnt = 0;
        int CharWidth = 0;

        // Starting capacity only; the builder grows past 4096 characters as needed.
        StringBuilder buf = new StringBuilder("", 4096);

        // Line widths 32, 48 and 68 start LineSpc at 64, and widths 42, 64 and 92 start it at 65;
        // the two differ only in the low bit. Any other width leaves LineSpc 0, TakuCmdInFlag 0
        // and m_SaveFlag unchanged.
        if ((m_RecLineChars == 32) || (m_RecLineChars == 48) || (m_RecLineChars == 68))
        {
            LineSpc = 64;
            N_Flag = 0;
            UnderlineFlag = 0;
            TakuCmdInFlag = 1;
            // m_SaveFlag still true means the previous call ended without a line break, so
            // counting resumes from the width saved in m_RecSidewaysCharsCur. Otherwise the line
            // count starts at 0.
            if (!m_SaveFlag)
            {
                m_SaveFlag = true;
                TmpCharCnt = 0;
            }
            else if (m_SaveFlag)
            {
                TmpCharCnt = m_RecSidewaysCharsCur;
            }

            CharWidth = 0;
        }
        else if ((m_RecLineChars == 42) || (m_RecLineChars == 64) || (m_RecLineChars == 92))
        {
            LineSpc = 65;
            N_Flag = 0;
            UnderlineFlag = 0;
            TakuCmdInFlag = 1;
            if (!m_SaveFlag)
            {
                m_SaveFlag = true;
                TmpCharCnt = 0;
            }
            else if (m_SaveFlag)
            {
                TmpCharCnt = m_RecSidewaysCharsCur;
            }

            CharWidth = 0;
        }

        // An empty Data returns an empty string without entering the loop.
        while (I_DataPtr != Data.Length)
        {
            // Data[I_DataPtr + 1] is read only when it exists, so an ESC as the last character is
            // output as ordinary text.
            if (((Data[I_DataPtr]) == 27) && (I_DataPtr + 1 < Data.Length) && ((Data[I_DataPtr + 1]) == '|'))
            {
                // Set by any branch that does not recognise the sequence; below it decides whether
                // the sequence is consumed or copied as text.
                X_Flag = false;

                // N points just past ESC '|', at the first possible digit.
                N = I_DataPtr + 2;
                LocalN = N;
                // The whole digit run becomes m. For example, "12" gives m = 12.
                while ((LocalN < Data.Length) && Char.IsDigit(Data[LocalN]))
                    LocalN++;

                if (N != LocalN)
                {
                    ch = Data[N];
                    // A digit run too long for int makes TryParse leave m at 0.
                    int.TryParse(Data.Substring(N, LocalN - N), out m);
                }
                else
                    m = 0;
                // Tmp is the position after the digits. It holds the lowercase letter when one is
                // given, otherwise the command letter itself: for ESC|2C it holds 'C', and for
                // ESC|bC it holds 'b'.
                int Tmp = LocalN;

                ch = (LocalN < Data.Length) ? Data[LocalN] : '\0';
                // A lowercase letter is consumed. For ESC|rvC the extra check also skips the 'v',
                // so Cmd lands on 'C', and the rC case later tests Data[Tmp + 1] for 'v'.
                if ((ch >= 'a') && (ch <= 'z'))
                {
                    LocalN++;
                    if ((Data[Tmp] == 'r') && (LocalN + 1 < Data.Length) && (Data[LocalN] == 'v') && (Data[LocalN + 1] == 'C'))
                    {
                        LocalN++;
                    }
                }

                // When the text ends before a command letter, Cmd is a NUL character and the
                // sequence is rejected.
                char Cmd = (LocalN < Data.Length) ? Data[LocalN] : '\0';
                switch (Cmd)
                {
                    case 'P':

                        // LocalN equals Tmp exactly when no lowercase letter was given.
                        if (LocalN == Tmp)              /* Cut (LocalN=m1+2) */
                        {
                            buf.Insert(I_BufPtr, "\x1b" + "m");
                        }
                        else
                        {
                            switch (Data[Tmp])
                            {
                                // fP ignores m and puts m_RecLinesToPaperCut newlines before ESC
                                // 'm'. With POSSetting's default of 3, the output is three
                                // newlines and then ESC 'm'.
                                case 'f':       /* Cut (LocalN=m2+3) */
                                    SW_String = "";
                                    for (int i = 0; i < (m_RecLinesToPaperCut); i++)
                                        SW_String += "\n";
                                    buf.Insert(I_BufPtr, string.Format("{0}" + "\x1b" + "m", SW_String));
                                    break;
                                case 's':
                                    buf.Insert(I_BufPtr, "" + "\x1b" + "\x50\x31");
                                    break;
                                default:
                                    X_Flag = true;
                                    break;
                            }
                        }
                        break;

                    case 'F':
                        // Without a lowercase letter, Data[Tmp] is the 'F' itself, which falls to
                        // the default and rejects the sequence.
                        ch = Data[Tmp];
                        switch (ch)
                        {
                            case 'l':
                                SW_String = "";
                                // A missing or zero count feeds one line; ESC|3lF gives three
                                // newlines.
                                if (m == 0)
                                {
                                    m = 1;
                                }
                                for (int i = 0; i < (m); i++)
                                    SW_String += "\n";
                                buf.Insert(I_BufPtr, string.Format("{0}", SW_String));
                                break;
                            case 'u':
                                // This branch runs only when rotation is off (m_RotateCtrl 0). LN
                                // is the whole digit run given before the lowercase letter.
                                if (m_RotateCtrl == 0)
                                {
                                    LN = (N != Tmp) ? long.Parse(Data.Substring(N, Tmp - N)) : 0;
                                    int loop = (int)LN;
                                    // LN is doubled before use, so ESC|10uF gives 20.
                                    LN *= 2;
                                    // Counts above 50 first emit loop / 50 extra groups of ESC
                                    // '3', one character and a newline. Each group is four
                                    // characters long, which is why I_BufPtr moves by 4.
                                    if (loop > 50)
                                    {
                                        int i;
                                        for (i = 0; i < (loop / 50); i++)
                                        {
                                            LN *= 2;
                                            if (LN == 0)
                                                LN = 1;
                                            buf.Insert(I_BufPtr, string.Format("{0}", "\x1b" + "3" + Convert.ToChar(LN) + "\n"));
                                            I_BufPtr += 4;
                                        }

                                        loop -= i * 50;

                                        LN *= 2;
                                    }

                                    // A zero count, as in ESC|uF, is raised to 1.
                                    if (LN == 0)
                                        LN = 1;

                                    // The output is ESC '3' with LN as one character and a
                                    // newline, then ESC '3' '<'. For example, ESC|10uF yields ESC
                                    // '3', character 20, a newline, then ESC '3' '<'.
                                    buf.Insert(I_BufPtr, string.Format("{0}" + "\x1b" + "3" + "<", "\x1b" + "3" + Convert.ToChar(LN) + "\n"));
                                }
                                break;
                            // rF emits ESC 'a' followed by a NUL character.
                            case 'r':
                                buf.Insert(I_BufPtr, "" + "\x1b" + "a\x00");
                                break;
                            default:
                                X_Flag = true;
                                break;
                        }
                        break;

                    case 'T':
                        // Only fT is accepted; it emits the single character 0x18.
                        if (Data[Tmp] == 'f')
                            buf.Insert(I_BufPtr, "" + "\x18");
                        else
                            X_Flag = true;
                        break;

                    case 'C':
                        // With no lowercase letter, m from 1 to 4 picks the size, and both size
                        // bits of LineSpc are cleared first. Case 1 adds nothing, 2 adds 32, 3
                        // adds 16 and 4 adds 48. From LineSpc 64, ESC|4C sends ESC '!' with
                        // character 112.
                        if (LocalN == Tmp)
                        {
                            switch (m)
                            {
                                case 1:
                                    CharWidth = 0;
                                    if ((LineSpc & 32) > 0)
                                        LineSpc -= 32;
                                    if ((LineSpc & 16) > 0)
                                        LineSpc -= 16;
                                    buf.Insert(I_BufPtr, string.Format("{0}", "\x1b" + "!" + Convert.ToChar(LineSpc)));
                                    // Moving past the three mode characters makes the underline
                                    // command follow ESC '!' instead of being inserted in front of
                                    // it.
                                    I_BufPtr += 3;
                                    // The underline last chosen by uC is repeated after the mode
                                    // byte.
                                    if (UnderlineFlag == 2)
                                    {
                                        buf.Insert(I_BufPtr, "" + "\x1b" + "-2");
                                    }
                                    else if (UnderlineFlag == 1)
                                    {
                                        buf.Insert(I_BufPtr, "" + "\x1b" + "-1");
                                    }
                                    break;
                                case 2:
                                    // CharWidth 1 makes each following ordinary character count
                                    // twice in TmpCharCnt.
                                    CharWidth = 1;
                                    if ((LineSpc & 32) > 0)
                                        LineSpc -= 32;
                                    if ((LineSpc & 16) > 0)
                                        LineSpc -= 16;
                                    LineSpc += 32;
                                    buf.Insert(I_BufPtr, string.Format("{0}", "\x1b" + "!" + Convert.ToChar(LineSpc)));
                                    I_BufPtr += 3;
                                    if (UnderlineFlag == 2)
                                    {
                                        buf.Insert(I_BufPtr, "" + "\x1b" + "-2");
                                    }
                                    else if (UnderlineFlag == 1)
                                    {
                                        buf.Insert(I_BufPtr, "" + "\x1b" + "-1");
                                    }
                                    break;
                                case 3:
                                    CharWidth = 0;
                                    if ((LineSpc & 32) > 0)
                                        LineSpc -= 32;
                                    if ((LineSpc & 16) > 0)
                                        LineSpc -= 16;
                                    LineSpc += 16;
                                    buf.Insert(I_BufPtr, string.Format("{0}", "\x1b" + "!" + Convert.ToChar(LineSpc)));
                                    I_BufPtr += 3;
                                    if (UnderlineFlag == 2)
                                    {
                                        buf.Insert(I_BufPtr, "" + "\x1b" + "-2");
                                    }
                                    else if (UnderlineFlag == 1)
                                    {
                                        buf.Insert(I_BufPtr, "" + "\x1b" + "-1");
                                    }
                                    break;
                                case 4:
                                    CharWidth = 1;
                                    if ((LineSpc & 32) > 0)
                                        LineSpc -= 32;
                                    if ((LineSpc & 16) > 0)
                                        LineSpc -= 16;
                                    // 48 sets both bit 32 and bit 16.
                                    LineSpc += 48;
                                    buf.Insert(I_BufPtr, string.Format("{0}", "\x1b" + "!" + Convert.ToChar(LineSpc)));
                                    I_BufPtr += 3;
                                    if (UnderlineFlag == 2)
                                    {
                                        buf.Insert(I_BufPtr, "" + "\x1b" + "-2");
                                    }
                                    else if (UnderlineFlag == 1)
                                    {
                                        buf.Insert(I_BufPtr, "" + "\x1b" + "-1");
                                    }
                                    break;
                                default:
                                    X_Flag = true;
                                    break;
                            }
                        }
                        else
                        {
                            switch (Data[Tmp])
                            {
                                case 'b':
                                    // bC adds 8 to LineSpc unless bit 128 is set, in which case
                                    // the subtraction and the addition cancel. Later ESC '!'
                                    // outputs carry the bit, and ESC 'E' '1' is sent now.
                                    if ((LineSpc & 128) > 0)
                                        LineSpc -= 8;
                                    LineSpc += 8;
                                    buf.Insert(I_BufPtr, "" + "\x1b" + "E1");
                                    break;
                                case 'u':
                                    // uC with m 2 selects underline 2; any other count, including
                                    // none, selects 1.
                                    if (m == 2)
                                    {
                                        UnderlineFlag = 2;
                                        buf.Insert(I_BufPtr, "" + "\x1b" + "-2");
                                    }
                                    else
                                    {
                                        UnderlineFlag = 1;
                                        buf.Insert(I_BufPtr, "" + "\x1b" + "-1");
                                    }
                                    break;
                                case 'i':
                                    buf.Insert(I_BufPtr, "" + "\x1b" + "\x34");
                                    break;
                                case 'r':
                                    // Data[Tmp + 1] exists because Cmd sits at least one position
                                    // past Tmp. It is 'v' only for rvC, which sends GS 'B' 1,
                                    // while rC sends ESC 'R' 9.
                                    if (Data[Tmp + 1] == 'v')
                                    {
                                        buf.Insert(I_BufPtr, "" + "\x1d" + "B\x01");
                                    }
                                    else
                                        buf.Insert(I_BufPtr, "" + "\x1b" + "R\x09");
                                    break;
                                case 's':
                                    // sC with no count or 0 sends the GS '(A' form ending 0, 0;
                                    // any other count sends the form ending 1, 1.
                                    if (m == 0)
                                    {
                                        buf.Insert(I_BufPtr, "" + "\x1d" + "(A\x02\x00\x00");
                                    }
                                    else
                                    {
                                        buf.Insert(I_BufPtr, "" + "\x1d" + "(A\x02\x01\x01");
                                    }
                                    break;
                                case 'h':
                                    // hC with m 1 clears bit 32 and resets the count width; the
                                    // underline command is appended to the same inserted string.
                                    if (m == 1)
                                    {
                                        CharWidth = 0;
                                        if ((LineSpc & 32) > 0)
                                            LineSpc -= 32;
                                        if (UnderlineFlag == 0)
                                        {
                                            buf.Insert(I_BufPtr, string.Format("{0}", "\x1b" + "!" + Convert.ToChar(LineSpc)));
                                        }
                                        else if (UnderlineFlag == 1)
                                        {
                                            buf.Insert(I_BufPtr, string.Format("{0}", "\x1b" + "!" + Convert.ToChar(LineSpc) + "\x1b" + "-1"));
                                        }
                                        else if (UnderlineFlag == 2)
                                        {
                                            buf.Insert(I_BufPtr, string.Format("{0}", "\x1b" + "!" + Convert.ToChar(LineSpc) + "\x1b" + "-2"));
                                        }
                                    }
                                    else if (m == 2)
                                    {
                                        CharWidth = 1;
                                        if ((LineSpc & 32) > 0)
                                            LineSpc -= 32;
                                        LineSpc += 32;
                                        // Once N_Flag is nonzero, which only hC or vC with m 3 to
                                        // 8 make it, the GS '!' form is used with 16 added.
                                        if (N_Flag != 0)
                                        {
                                            N_Flag += 16;
                                            buf.Insert(I_BufPtr, string.Format("{0}", "\x1d" + "!" + Convert.ToChar(N_Flag)));
                                        }
                                        else
                                        {
                                            // Both inserts use the same I_BufPtr, so the string
                                            // from the next insert ends up in front of this one.
                                            buf.Insert(I_BufPtr, string.Format("{0}", "\x1b" + "!" + Convert.ToChar(LineSpc)));
                                            if (UnderlineFlag == 0)
                                            {
                                                buf.Insert(I_BufPtr, string.Format("{0}", "\x1b" + "!" + Convert.ToChar(LineSpc)));
                                            }
                                            else if (UnderlineFlag == 1)
                                            {
                                                buf.Insert(I_BufPtr, string.Format("{0}", "\x1b" + "!" + Convert.ToChar(LineSpc) + "\x1b" + "-1"));
                                            }
                                            else if (UnderlineFlag == 2)
                                            {
                                                buf.Insert(I_BufPtr, string.Format("{0}", "\x1b" + "!" + Convert.ToChar(LineSpc) + "\x1b" + "-2"));
                                            }
                                        }
                                    }
                                    else if ((m >= 3) && (m <= 8))
                                    {
                                        // CharWidth becomes m - 1, so after ESC|3hC each ordinary
                                        // character counts 3.
                                        CharWidth = (m - 1);
                                        if ((LineSpc & 32) > 0)
                                            LineSpc -= 32;
                                        // Only the low nibble set by vC is kept, and bit 16 of
                                        // LineSpc is moved into it as 1.
                                        N_Flag &= 15;
                                        if ((LineSpc & 16) > 0)
                                        {
                                            LineSpc -= 16;
                                            N_Flag += 1;
                                        }

                                        // The high nibble becomes m - 1. From LineSpc 64 and
                                        // N_Flag 0, ESC|3hC sends GS '!' with character 32.
                                        switch (m)
                                        {
                                            case 3:
                                                N_Flag += 2 << 4;
                                                break;

                                            case 4:
                                                N_Flag += 3 << 4;
                                                break;

                                            case 5:
                                                N_Flag += 4 << 4;
                                                break;

                                            case 6:
                                                N_Flag += 5 << 4;
                                                break;

                                            case 7:
                                                N_Flag += 6 << 4;
                                                break;

                                            case 8:
                                                N_Flag += 7 << 4;
                                                break;
                                        }

                                        buf.Insert(I_BufPtr, string.Format("{0}", "\x1d" + "!" + Convert.ToChar(N_Flag)));
                                    }
                                    else
                                        buf.Insert(I_BufPtr++, "" + "\x0a");
                                    break;
                                case 'v':
                                    // Each vC branch for m 1 to 8 sets CharWidth to 0, so vC never
                                    // widens the character count.
                                    if (m == 1)
                                    {
                                        CharWidth = 0;
                                        if ((LineSpc & 16) > 0)
                                            LineSpc -= 16;
                                        if (UnderlineFlag == 0)
                                        {
                                            buf.Insert(I_BufPtr, string.Format("{0}", "\x1b" + "!" + Convert.ToChar(LineSpc)));
                                        }
                                        else if (UnderlineFlag == 1)
                                        {
                                            buf.Insert(I_BufPtr, string.Format("{0}", "\x1b" + "!" + Convert.ToChar(LineSpc) + "\x1b" + "-1"));
                                        }
                                        else if (UnderlineFlag == 2)
                                        {
                                            buf.Insert(I_BufPtr, string.Format("{0}", "\x1b" + "!" + Convert.ToChar(LineSpc) + "\x1b" + "-2"));
                                        }
                                    }
                                    else if (m == 2)
                                    {
                                        CharWidth = 0;
                                        if ((LineSpc & 16) > 0)
                                            LineSpc -= 16;
                                        LineSpc += 16;
                                        if (UnderlineFlag == 0)
                                        {
                                            buf.Insert(I_BufPtr, string.Format("{0}", "\x1b" + "!" + Convert.ToChar(LineSpc)));
                                        }
                                        else if (UnderlineFlag == 1)
                                        {
                                            buf.Insert(I_BufPtr, string.Format("{0}", "\x1b" + "!" + Convert.ToChar(LineSpc) + "\x1b" + "-1"));
                                        }
                                        else if (UnderlineFlag == 2)
                                        {
                                            buf.Insert(I_BufPtr, string.Format("{0}", "\x1b" + "!" + Convert.ToChar(LineSpc) + "\x1b" + "-2"));
                                        }
                                    }
                                    else if ((m >= 3) && (m <= 8))
                                    {
                                        CharWidth = 0;
                                        if ((LineSpc & 16) > 0)
                                            LineSpc -= 16;
                                        // Only the high nibble set by hC is kept, and bit 32 of
                                        // LineSpc is moved into it as 16.
                                        N_Flag &= 0xf0;
                                        if ((LineSpc & 32) > 0)
                                        {
                                            LineSpc -= 32;
                                            N_Flag += 16;
                                        }
                                        // The low nibble becomes m - 1. After ESC|2hC, LineSpc is
                                        // 96 and N_Flag is 0. ESC|4vC then clears bit 32, giving
                                        // LineSpc 64 and N_Flag 16 + 3 = 19 for GS '!'.
                                        switch (m)
                                        {
                                            case 3:
                                                N_Flag += 2;
                                                break;

                                            case 4:
                                                N_Flag += 3;
                                                break;

                                            case 5:
                                                N_Flag += 4;
                                                break;

                                            case 6:
                                                N_Flag += 5;
                                                break;

                                            case 7:
                                                N_Flag += 6;
                                                break;

                                            case 8:
                                                N_Flag += 7;
                                                break;
                                        }

                                        buf.Insert(I_BufPtr, string.Format("{0}", "\x1d" + "!" + Convert.ToChar(N_Flag)));
                                    }
                                    else
                                    {
                                        // A count of 0 or above 8 emits a carriage return instead.
                                        buf.Insert(I_BufPtr++, "" + "\x0d");
                                    }
                                    break;
                                default:
                                    X_Flag = true;
                                    break;
                            }
                        }
                        break;

                    case 'A':
                        switch (Data[Tmp])
                        {
                            case 'c':
                                // Only the first alignment sequence at a line start is sent. A
                                // second one, or one after text in the line, is consumed with no
                                // output because the flag is then 0.
                                if (TakuCmdInFlag == 1)
                                {
                                    TakuCmdInFlag = 0;
                                    buf.Insert(I_BufPtr, "" + "\x1b" + "a1");
                                    I_BufPtr += 3;
                                }
                                break;

                            case 'r':
                                if (TakuCmdInFlag == 1)
                                {
                                    TakuCmdInFlag = 0;
                                    buf = buf.Insert(I_BufPtr, "" + "\x1b" + "a2");
                                    I_BufPtr += 3;
                                }
                                break;

                            default:
                                X_Flag = true;
                                break;
                        }
                        break;

                    case 'N':
                        // N restores LineSpc to the width group's start value and clears
                        // UnderlineFlag. N_Flag and CharWidth keep their values, and for other
                        // widths LineSpc is unchanged too.
                        if ((m_RecLineChars == 32) || (m_RecLineChars == 48) || (m_RecLineChars == 68))
                        {
                            LineSpc = 64;
                            UnderlineFlag = 0;
                        }
                        else if ((m_RecLineChars == 42) || (m_RecLineChars == 64) || (m_RecLineChars == 92))
                        {
                            LineSpc = 65;
                            UnderlineFlag = 0;
                        }
                        // ESC 'a' '0' is sent only at a line start, and TakuCmdInFlag stays 1, so
                        // a following cA or rA is still honoured.
                        if (TakuCmdInFlag == 1)
                        {
                            buf.Insert(I_BufPtr, "" + "\x1b" + "a0");
                            I_BufPtr += 3;
                        }
                        // ESC 'E' '0', ESC '-' '0' and ESC '!' with the restored LineSpc follow in
                        // one insert.
                        buf.Insert(I_BufPtr, string.Format("{0}", "\x1b" + "E0" + "\x1b" + "-0" + "\x1b" + "!" + Convert.ToChar(LineSpc)));
                        break;

                    case 'L':   /*No Operation*/
                        break;

                    default:
                        X_Flag = true;
                        break;
                }

                // A rejected sequence copies only ESC and '|' and resumes reading after them. Its
                // digits and letters are then output as ordinary text and counted in TmpCharCnt,
                // while the ESC and '|' themselves are not counted.
                if (X_Flag)
                {
                    ch = Data[I_DataPtr++];
                    Ch2 = Data[I_DataPtr++];

                    buf.Insert(I_BufPtr++, string.Format("{0}", ch));
                    buf.Insert(I_BufPtr++, string.Format("{0}", Ch2));
                }
                else
                {
                    // I_BufPtr is resynchronised to the end of buf, and reading resumes after the
                    // command letter.
                    I_BufPtr = buf.Length;
                    I_DataPtr = LocalN + 1;
                }
            }
            else
            {
                // A '\r' or '\n' ends the line. The width count is closed first, and the character
                // is still copied to the output.
                if ((Data[I_DataPtr] == '\r') || (Data[I_DataPtr] == '\n'))
                {
                    TakuCmdInFlag = 1;
                    // m_RecSidewaysChars keeps the widest line seen so far and is never lowered
                    // here; a line "ABC" at CharWidth 0 raises it to 3 if it was smaller.
                    if (TmpCharCnt > m_RecSidewaysChars)
                    {
                        m_RecSidewaysChars = TmpCharCnt;
                    }
                    m_RecSidewaysCharsCur = 0;
                    // Clearing m_SaveFlag means characters after the last line break in this call
                    // are not carried into the next call.
                    m_SaveFlag = false;
                    TmpCharCnt = 0;
                    CharWidth = 0;
                }
                else
                {
                    TakuCmdInFlag = 0;
                    // After ESC|2C, each character adds 2.
                    TmpCharCnt = TmpCharCnt + CharWidth + 1;
                }
                ch = Data[I_DataPtr++];

                buf.Insert(I_BufPtr, string.Format("{0}", ch));
                I_BufPtr++;
            }
        }

        string buf1 = buf.ToString(0, buf.Length);
        ch = '\0';
        // The running width is saved for the next call only when this call saw no line break; the
        // next call then resumes counting from it.
        if (m_SaveFlag)
        {
            m_RecSidewaysCharsCur = TmpCharCnt;
        }
        return buf1;
    }
}
