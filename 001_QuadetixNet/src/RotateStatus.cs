/// <summary>
/// When m_RotateCtrl is 1 or 2, RotateCheck returns a copy of Data and raises m_RotateCrCtrl to the
/// level of the largest size token found, from 1 for "\x1B|3C", "\x1B|4C" or "\x1B|2vC" up to 7 for
/// "\x1B|8vC". The checks run in ascending order and never lower the level. Otherwise it returns
/// null.
/// </summary>
public class RotateStatus : POSSetting
{
	public string RotateCheck(string Data)
	{
		string s = null;

		if ((m_RotateCtrl == 1) || (m_RotateCtrl == 2))
		{
			s = string.Format("{0}", Data);

			if (s.IndexOf("\x1B|3C") != -1 || s.IndexOf("\x1B|4C") != -1 || s.IndexOf("\x1B|2vC") != -1)
			{
				if (m_RotateCrCtrl <= 0)
				{
					m_RotateCrCtrl = 1;
				}
			}

			if (s.IndexOf("\x1B|3vC") != -1)
			{
				if (m_RotateCrCtrl <= 1)
				{
					m_RotateCrCtrl = 2;
				}
			}
			if (s.IndexOf("\x1B|4vC") != -1)
			{
				if (m_RotateCrCtrl <= 2)
				{
					m_RotateCrCtrl = 3;
				}
			}
			if (s.IndexOf("\x1B|5vC") != -1)
			{
				if (m_RotateCrCtrl <= 3)
				{
					m_RotateCrCtrl = 4;
				}
			}
			if (s.IndexOf("\x1B|6vC") != -1)
			{
				if (m_RotateCrCtrl <= 4)
				{
					m_RotateCrCtrl = 5;
				}
			}
			if (s.IndexOf("\x1B|7vC") != -1)
			{
				if (m_RotateCrCtrl <= 5)
				{
					m_RotateCrCtrl = 6;
				}
			}

			if (s.IndexOf("\x1B|8vC") != -1)
			{
				if (m_RotateCrCtrl <= 6)
				{
					m_RotateCrCtrl = 7;
				}
			}
		}

		return s;
	}
}
