/*
 * While rotation is on, looks for certain ESC|...C size sequences in the text and raises
 * m_RotateCrCtrl to a level matching the largest one present.
 */
using System;

public class RotateStatus : POSSetting
{
    public string RotateCheck(string Data)
    {
        string tmpData = null;

        // With m_RotateCtrl other than 1 or 2, the method returns null and leaves m_RotateCrCtrl
        // alone.
        if ((m_RotateCtrl == 1) || (m_RotateCtrl == 2))
        {
            tmpData = string.Format("{0}", Data);

            if ((tmpData.IndexOf("" + "\x1b" + "|" + "3" + "C") != -1) || (tmpData.IndexOf("" + "\x1b" + "|" + "4" + "C") != -1) || (tmpData.IndexOf("" + "\x1b" + "|" + "2" + "vC") != -1))
            {
                if (m_RotateCrCtrl <= 0)
                    m_RotateCrCtrl = 1;
            }

            // Checks run in ascending order and each one only raises the level, so the largest
            // sequence present wins. Starting from 0, text with ESC|3vC and ESC|6vC ends at 5.
            if ((tmpData.IndexOf("" + "\x1b" + "|" + "3" + "vC") != -1) && (m_RotateCrCtrl <= 1))
                m_RotateCrCtrl = 2;

            if ((tmpData.IndexOf("" + "\x1b" + "|" + "4" + "vC") != -1) && (m_RotateCrCtrl <= 2))
                m_RotateCrCtrl = 3;

            if ((tmpData.IndexOf("" + "\x1b" + "|" + "5" + "vC") != -1) && (m_RotateCrCtrl <= 3))
                m_RotateCrCtrl = 4;

            if ((tmpData.IndexOf("" + "\x1b" + "|" + "6" + "vC") != -1) && (m_RotateCrCtrl <= 4))
                m_RotateCrCtrl = 5;

            if ((tmpData.IndexOf("" + "\x1b" + "|" + "7" + "vC") != -1) && (m_RotateCrCtrl <= 5))
                m_RotateCrCtrl = 6;

            if ((tmpData.IndexOf("" + "\x1b" + "|" + "8" + "vC") != -1) && (m_RotateCrCtrl <= 6))
                m_RotateCrCtrl = 7;
        }
        return tmpData;
    }
}
