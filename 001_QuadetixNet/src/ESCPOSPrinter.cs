/*
 * Builds ESC/POS command sequences for a mobile printer and passes them to Send, with one public
 * method per operation: formatted text, raw strings, barcodes, PDF417 and QR codes, stored images,
 * line feeds and page-mode layout. The methods share instance state. sendstring is a scratch
 * buffer that each call overwrites. CurrentPageMode, set by SetPageMode, changes the font prefix
 * and line spacing used by PrintNormal and PrintText. The pv object supplies characters per line,
 * spacing, line width and rotation bookkeeping. Under rotation, PrintNormal can hold text in pv
 * across calls. CheckPrinter exchanges a random challenge over the port chosen by Connectinterface
 * and sets bOpened from the reply. Every public method returns 0 when it completes.
 */
using System;
using System.Threading.Tasks;


namespace Quadetix.Net
{
	/// <summary>
	/// <para>モバイルプリンタ用の命令を作成／送信するソフトウェアクラスである。</para>
	/// </summary>
	public partial class MobilePrinter
	{
        public partial class ESCPOSPrinter
		{
			/// <summary>
			/// 印字を実行する（通常モード用）。
			/// </summary>
			/// <param name="Data">印字データ</param>
			public long PrintNormal(string Data)
			{
				//--- ローカル変数宣言
				DoubleHeight = false;

				//印字回転確認
				RotateStatus rotateStatus = new RotateStatus();
				rotateStatus.RotateCheck(Data);

				//印字データ２倍高さ印字確認
				if (Data.IndexOf("\x1B|3C") != -1 | Data.IndexOf("\x1B|4C") != -1 | Data.IndexOf("\x1B|2vC") != -1)
				{
					// Any one of the three double-height markers anywhere in Data sets
					// DoubleHeight. The non-short-circuit | runs all three searches, but the
					// result is the same as with ||.
					DoubleHeight = true;
				}
				else
				{
					DoubleHeight = false;
				}

				//--- フォントサイズ設定
				sendstring = "";
				// pv.m_RecLineChars selects the ESC ! value: 32, 48 or 68 characters use one
				// value, 42, 64 or 92 use another. Any other count leaves sendstring empty, so the
				// Send below sends an empty string. Each prefix also sends ESC E 0, ESC - 0, GS B
				// 0 and left alignment (ESC a 0).
				if (pv.m_RecLineChars == 32 | pv.m_RecLineChars == 48 | pv.m_RecLineChars == 68)
				{
					//--- ノーマルフォント			' B型
					if (CurrentPageMode == true)
					{
						if (DoubleHeight == true)
						{
							// Only in page mode with double height is CR LF placed ahead of the
							// reset sequence. The other branches send the same sequence without
							// it.
							sendstring = "\r\n" + "\u001BE0" + "\x1B-0" + "\x1B!F" + "\u001DB0" + "\u001Ba0";
						}
						else
						{
							sendstring = "\u001BE0" + "\x1B-0" + "\x1B!F" + "\u001DB0" + "\u001Ba0";
						}
					}
					else
					{
						sendstring = "\u001BE0" + "\x1B-0" + "\x1B!F" + "\u001DB0" + "\u001Ba0";
					}
				}
				else if (pv.m_RecLineChars == 42 | pv.m_RecLineChars == 64 | pv.m_RecLineChars == 92)
				{
					//--- スモールフォント			' A型
					if (CurrentPageMode == true)
					{
						if (DoubleHeight == true)
						{
							sendstring = "\r\n" + "\u001BE0" + "\x1B-0" + "\x1B!G" + "\u001DB0" + "\u001Ba0";
						}
						else
						{
							sendstring = "\u001BE0" + "\x1B-0" + "\x1B!G" + "\u001DB0" + "\u001Ba0";
						}
					}
					else
					{
						sendstring = "\u001BE0" + "\x1B-0" + "\x1B!G" + "\u001DB0" + "\u001Ba0";
					}
				}

				//--- 送信
				Send(sendstring);

				sendstring = "";

				//--- データの整形処理（装飾キャンセル等）
				DoDataValidate DataValidate = new DoDataValidate();
				// pubstring holds the validated form of Data. Everything sent below is built from
				// it, not from Data directly.
				pubstring = DataValidate.DataValidateCheck(Data);

				//--- ラインスペース
				long LinespaceTempLong = 0L;
				// Page mode uses pv.m_RecLineSpacing as it is, while line mode doubles it. The
				// result is then forced into 1..255 because it is sent as the single byte n of ESC
				// 3 n. Examples: spacing 150 in line mode gives 300, clamped to 255; spacing 0
				// gives 1.
				if (CurrentPageMode == true)
				{
					LinespaceTempLong = pv.m_RecLineSpacing;
				}
				else
				{
					LinespaceTempLong = pv.m_RecLineSpacing * 2;
				}
				if (LinespaceTempLong > 255)
				{
					LinespaceTempLong = 255;
				}
				if (LinespaceTempLong == 0)
				{
					LinespaceTempLong = 1;
				}

				//--- 印字データの取込み
				if (pv.m_RotateCtrl == 0)
				{
					//--- 印字回転無しの場合("\x1BJ?"は、パラメータ数によって復帰する行数が異なるため、"\x1B3?"を追加処理する)
					sendstring = string.Format("{0}{1}{2}{3}", sendstring, ("\x1B" + "3"), Convert.ToChar(LinespaceTempLong), pubstring);
				}
				else
				{
					//--- 印字回転ありの場合
					sendstring = string.Format("{0}{1}", sendstring, pubstring);
				}

				//--- 印字回転処理
				if ((pv.m_RotateCtrl == 1) | (pv.m_RotateCtrl == 2))
				{
					//--- 文字の欠損データを補完＆システムに送られた復帰コードを整理
					if (pv.m_SaveDataLength != 0)
					{
						// Text held back by an earlier rotated call goes in front of this call's
						// text, so a line split across calls is sent together.
						sendstring = pv.m_SaveData + sendstring;
					}
					// With rotation on, nothing more is sent until the accumulated text contains
					// CR or LF. The font prefix has already gone out above. Example, assuming
					// validation leaves the text unchanged: "AB" is stored and the call returns,
					// then "C\n" sends "ABC\n".
					if ((sendstring.IndexOf("\r") == -1) && (sendstring.IndexOf("\n") == -1))
					{
						//--- 復帰コードが送られていない
						pv.m_SaveDataLength = sendstring.Length;
						pv.m_SaveData = sendstring;
						return 0L;
					}
					else
					{
						//--- 補正した復帰コード情報を整理
						string i = "";
						// pv.m_RotateCrCtrl LF characters are placed ahead of the text, so a value
						// of 2 makes the sent text start with two LFs.
						for (int j = 0; j < pv.m_RotateCrCtrl; j++)
						{
							i = i + "\n";
						}
						sendstring = i + sendstring;
						//--- 保存データをクリア
						pv.m_SaveDataLength = 0;
						// Clearing the saved text, its length and the LF count stops the next call
						// from prepending them again, since the check above tests
						// m_SaveDataLength.
						pv.m_SaveData = "";
						pv.m_RotateCrCtrl = 0;
					}
				}

				//--- 送信
				Send(sendstring);

				return 0L;
			}

			/// <summary>
			/// 印字を実行する（テキスト印字・文字間隔あり印字）。
			/// </summary>
			/// <param name="Data">印字データ</param>
			/// <param name="Alignment">水平位置</param>
			/// <param name="Options">印字オプション</param>
			/// <param name="TextSize">フォントサイズ</param>
			public long PrintText(string Data, long Alignment, long Options, long TextSize)
			{
				//--- ローカル変数宣言
				byte[] SizeData = new byte[3];
				// Settings go out as separate writes in a fixed order: font prefix, ESC 3 spacing,
				// ESC a alignment, ESC ! flags, ESC E, ESC - , GS ! size, then Data unchanged.
				// Each three-byte array holds one command.
				byte[] LinespaceData = new byte[3];
				byte[] RotateData = new byte[3];
				byte[] BoldData = new byte[3];
				byte[] UnderlineData = new byte[3];
				DoubleHeight = false;

				//印字データ２倍高さ印字確認
				if ((TextSize & 0xf) > 0)//--２倍高さデータが含まれている場合
				{
					// The low nibble of TextSize decides double height. For example, 0x11 gives 1
					// and sets DoubleHeight, while 0x10 gives 0 and does not.
					DoubleHeight = true;
				}
				else
				{
					DoubleHeight = false;
				}

				//--- フォントサイズ設定
				if (pv.m_RecLineChars == 32 | pv.m_RecLineChars == 48 | pv.m_RecLineChars == 68)
				{
					//--- ノーマルフォント			' B型
					if (CurrentPageMode == true)
					{
						if (DoubleHeight == true)
						{
							sendstring = "\r\n" + "\u001BE0" + "\x1B-0" + "\x1B!F" + "\u001DB0" + "\u001Ba0";
						}
						else
						{
							sendstring = "\u001BE0" + "\x1B-0" + "\x1B!F" + "\u001DB0" + "\u001Ba0";
						}
					}
					else
					{
						sendstring = "\u001BE0" + "\x1B-0" + "\x1B!F" + "\u001DB0" + "\u001Ba0";
					}
				}
				else if (pv.m_RecLineChars == 42 | pv.m_RecLineChars == 64 | pv.m_RecLineChars == 92)
				{
					//--- スモールフォント			' A型
					if (CurrentPageMode == true)
					{
						if (DoubleHeight == true)
						{
							sendstring = "\r\n" + "\u001BE0" + "\x1B-0" + "\x1B!G" + "\u001DB0" + "\u001Ba0";
						}
						else
						{
							sendstring = "\u001BE0" + "\x1B-0" + "\x1B!G" + "\u001DB0" + "\u001Ba0";
						}
					}
					else
					{
						sendstring = "\u001BE0" + "\x1B-0" + "\x1B!G" + "\u001DB0" + "\u001Ba0";
					}
				}

				//--- 送信
				Send(sendstring);
				sendstring = string.Empty;

				//--- ラインスペース
				long LinespaceTempLong = 0L;
				if (CurrentPageMode == true)
				{
					LinespaceTempLong = pv.m_RecLineSpacing;
				}
				else
				{
					LinespaceTempLong = pv.m_RecLineSpacing * 2;
				}
				if (LinespaceTempLong > 255)
				{
					LinespaceTempLong = 255;
				}
				if (LinespaceTempLong == 0)
				{
					LinespaceTempLong = 1;
				}
				// ESC 3 n takes the clamped spacing from the block above. For example, spacing 100
				// in line mode is sent as 200.
				LinespaceData[0] = 0x1B;
				LinespaceData[1] = 0x33;
				LinespaceData[2] = (byte)LinespaceTempLong;//--- 改行量
				Send(LinespaceData, 3);

				//--- 水平印字位置設定
				switch (Alignment)
				{
					// Only 0 (left) and 2 (right) are matched. Every other value, including 1,
					// centres.
					case 0:
						sendstring = "\u001Ba0";//--- 左詰め
						break;
					case 2:
						sendstring = ("\u001Ba2");//--- 右詰め
						break;
					default:
						sendstring = ("\u001Ba1");//--- 中央詰め
						break;
				}
				Send(sendstring);
				sendstring = "";

                //--- フォント種類設定
                if ((Options & 1) > 0)
				{
					//--- アンダラインあり
					UnderlineData[0] = 0x1B;
					// The ESC ! byte adds 1 for Options bit 1 and 8 for Options bit 8: both give
					// 9, bit 1 alone gives 1, bit 8 alone gives 8, neither gives 0. This ESC !
					// value replaces the one sent in the font prefix.
					UnderlineData[1] = 0x21;
					if ((Options & 8) > 0)
					{
						UnderlineData[2] = 9;
					}
					//--- AND ボールド(強調)
					else
					{
						UnderlineData[2] = 1;
					}
				}
				else
				{
					//--- アンダラインなし
					UnderlineData[0] = 0x1B;
					UnderlineData[1] = 0x21;
					if ((Options & 8) > 0)
					{
						UnderlineData[2] = 8;
					}
					//--- AND ボールド(強調)
					else
					{
						UnderlineData[2] = 0;
					}
				}
				Send(UnderlineData, 3);

				//--- ボールド(強調)設定
				if ((Options & 8) > 0)
				{
					// ESC E n follows Options bit 8 again, sending 1 when set and 0 otherwise, so
					// emphasis is set both here and in the ESC ! byte above.
					BoldData[0] = 0x1B;
					BoldData[1] = 0x45;
					BoldData[2] = 1;
				}
				else
				{
					BoldData[0] = 0x1B;
					BoldData[1] = 0x45;
					BoldData[2] = 0;
				}
				Send(BoldData, 3);

				//--- オプション128設定
				if ((Options & 128) > 0)
				{
					// Options bit 128 sends ESC - with ASCII '1', otherwise ESC - with ASCII '0'.
					RotateData[0] = 0x1B;
					RotateData[1] = 0x2D;
					RotateData[2] = 0x31;
				}
				else
				{
					RotateData[0] = 0x1B;
					RotateData[1] = 0x2D;
					RotateData[2] = 0x30;
				}
				Send(RotateData, 3);

				//--- 拡大設定
				if (TextSize != 0)
				{
					// GS ! gets TextSize truncated to its low 8 bits, so 0x111 is sent as 0x11.
					// The zero branch sends the same byte the cast would.
					SizeData[0] = 0x1D;
					SizeData[1] = 0x21;
					SizeData[2] = (byte)TextSize;
				}
				else
				{
					SizeData[0] = 0x1D;
					SizeData[1] = 0x21;
					SizeData[2] = 0;
				}
				Send(SizeData, 3);

				//--- 送信
				Send(Data);

				return 0L;
			}

			/// <summary>
			/// 印字を実行する（文字列印字・Spaceデータ文字列）。
			/// </summary>
			/// <param name="Data">印字データ</param>
			public long PrintString(string Data)
			{
				//--- 送信
				Send(Data);
				return 0L;
			}

			/// <summary>
			/// 印字を実行する（バーコード印字）。
			/// </summary>
			/// <param name="Data">バーコードに印字するデータ</param>
			/// <param name="Symbology">バーコード体系</param>
			/// <param name="Height">バーコード高さ</param>
			/// <param name="Width">バーコード幅</param>
			/// <param name="Alignment">水平位置</param>
			/// <param name="TextPosition">文字印字位置</param>
			public long PrintBarCode(string Data, long Symbology, long Height, long Width, long Alignment, long TextPosition)
			{
				//--- ローカル変数宣言
				string[] tempstring = new string[2];
				// i becomes the GS k symbology byte. It stays 0 when Symbology matches none of the
				// cases below.
				int i = 0;
				sendstring = null;

				//--- フォントサイズ設定
				if (pv.m_RecLineChars == 32 | pv.m_RecLineChars == 48 | pv.m_RecLineChars == 68)
				{
					//--- ノーマルフォント			' B型
					sendstring = "\u001Df0";
				}
				else if (pv.m_RecLineChars == 42 | pv.m_RecLineChars == 64 | pv.m_RecLineChars == 92)
				{
					//--- スモールフォント			' A型
					sendstring = "\u001Df1";
				}

				//--- 送信
				Send(sendstring);

				sendstring = null;

				//--- 幅設定
				Barcode BarcodeClass = new Barcode();
				BarcodeClass.ChkWidth((int)Width);

				//--- 高さ設定
				tempstring[1] = null;
				// The height command returned by Barcode.ChkHeight is sent before the
				// symbology-specific string.
				tempstring[1] = BarcodeClass.ChkHeight((int)Height);

				//--- 送信
				Send(tempstring[1]);

				tempstring[1] = null;

				//--- 種類設定
				switch (Symbology - 101)
				{
					// Symbology is offset by 101. Mapping: 101 UPC-A→65, 102 UPC-E→66, 103
					// EAN-8→68, 104 EAN-13→67, 107 ITF→70, 108 CODABAR→71, 109 Code39→69, 110
					// Code93→72, 111 Code128→73. Each matched case first sends that Barcode
					// method's string.
					case 0:
						tempstring[1] = BarcodeClass.BarCodeUpcA(Data);
						Send(tempstring[1]);
						tempstring[1] = null;
						i = 65;//--- フラグ処理
						break;
					case 1:
						tempstring[1] = BarcodeClass.BarCodeUpcE(Data);
						Send(tempstring[1]);
						tempstring[1] = null;
						i = 66;//--- フラグ処理
						break;
					case 3:
						tempstring[1] = BarcodeClass.BarCodeEan13(Data);
						Send(tempstring[1]);
						tempstring[1] = null;
						i = 67;//--- フラグ処理
						break;
					case 2:
						tempstring[1] = BarcodeClass.BarCodeEan8(Data);
						Send(tempstring[1]);
						tempstring[1] = null;
						i = 68;//--- フラグ処理
						break;
					case 6:
						tempstring[1] = BarcodeClass.BarCodeITF(Data);
						Send(tempstring[1]);
						tempstring[1] = null;
						i = 70;//--- フラグ処理
						break;
					case 10:
						tempstring[1] = BarcodeClass.BarCodeCode128(Data);
						Send(tempstring[1]);
						tempstring[1] = null;
						i = 73;//--- フラグ処理
						break;
					case 7:
						tempstring[1] = BarcodeClass.BarCodeCodaBar(Data);
						Send(tempstring[1]);
						tempstring[1] = null;
                        i = 71;//--- フラグ処理
						break;
					case 8:
						tempstring[1] = BarcodeClass.BarCodeCode39(Data);
						Send(tempstring[1]);
						tempstring[1] = null;
						i = 69;//--- フラグ処理
						break;
					case 9:
						tempstring[1] = BarcodeClass.BarCodeCode93(Data);
						Send(tempstring[1]);
						tempstring[1] = null;
						i = 72;//--- フラグ処理
						break;
				}

				// sendstring is reset to null and then built with +=. In C#, null concatenated
				// with a string gives that string, so the first append needs no special case.
				sendstring = null;

				//--- 水平印字位置
				switch (Alignment)
				{
					case 0:
						sendstring += "\u001Ba0";
						break;
					case 2:
						sendstring += "\u001Ba2";
						break;
					default:
						sendstring += "\u001Ba1";
						break;
				}

				//--- 文字印字設定
				switch (TextPosition)
				{
					// TextPosition 0, 1 or 2 sends GS H with that digit. Any other value adds
					// nothing, so no GS H command goes out.
					case 1:
						sendstring += "\x1DH1";
						break;
					case 2:
						sendstring += "\x1DH2";
						break;
					case 0:
						sendstring += "\x1DH0";
						break;
				}

				//--- 送信
				Send(sendstring);

				//--- 印字の取り込み
				tempstring[1] = string.Format("{0}{1}{2}{3}", ("\x1D" + "k"), Convert.ToChar(i), Convert.ToChar(Data.Length), Data);

				//--- 送信
				Send(tempstring[1]);

				// The command just sent was GS k, the symbology byte, the data length as one char,
				// then the data. For example, Code39 "ABC" gives GS k, 69, 3, "ABC".
				tempstring[1] = null;

				return 0L;
			}

			/// <summary>
			/// 指定行数だけラインフィードを実行する。
			/// </summary>
			/// <param name="LFCount">ラインフィード回数</param>
			public long LineFeed(long LFCount)
			{
				//--- ラインフィード
				sendstring = string.Empty;
				// An LFCount of 0 or less sends an empty string, while 3 sends three LF
				// characters.
				for (int i = 0; i < LFCount; i++)
				{
					sendstring += "\n";
				}
				//--- 送信
				Send(sendstring);

				return 0L;
			}

			/// <summary>
			/// NVメモリに格納されたBMPを印字する。
			/// </summary>
			/// <param name="NVImageNumber">NVメモリに格納した番号</param>
			public long PrintNVBitmap(long NVImageNumber)
			{
				sendstring = string.Empty;

				//--- NVメモリのイメージデータを印字する
				sendstring = string.Format("{0}{1}{2}", ("\x1C" + "p"), Convert.ToChar(NVImageNumber), ("\x48"));
				// FS p is followed by the image number as a single char and a fixed final byte.
				// Convert.ToChar accepts only 0..65535 and throws OverflowException otherwise.
				Send(sendstring);

				return 0L;
			}
			/// <summary>
			/// PDF417を印字する。
			/// </summary>
			/// <param name="PDFData">作成元データ</param>
			/// <param name="DataLength">データバイト数指定・０ならデータの長さを使用</param>
			/// <param name="NumberOfColumns">データ列数</param>
			/// <param name="CellWidth">セル幅</param>
			/// <param name="Alignment">水平位置</param>
			public long PrintPDF417(string PDFData, long DataLength, long NumberOfColumns, long CellWidth, long Alignment)
			{
				// The four GS ( k commands use cn 0x30 and are sent after alignment in this order:
				// fn 65 column count, fn 67 module height, fn 80 store data, then the data, then
				// fn 81 print.
				byte[] DataColumn = new byte[8];//--- 列数指定
				byte[] DataModuleHeight = new byte[8];//--- モジュール高さ
				byte[] HandleData = new byte[8];//--- 作成元データ
				byte[] DataPrint = new byte[8];//--- 印字指定

				//--- バッファークリア
				sendstring = string.Empty;

				//--- データ長取得
				long TotalLength;
				//--- データ長
				if (DataLength == 0)
				{
					// The pL/pH count covers the data plus three bytes (cn, fn, m). A nonzero
					// DataLength replaces the string length in that count.
					TotalLength = PDFData.Length + 3;
				}
				else
				{
					TotalLength = DataLength + 3;
				}

				//--- 列数指定
				DataColumn[0] = 0x1D;
				DataColumn[1] = 0x28;
				DataColumn[2] = 0x6B;
				DataColumn[3] = 3;
				DataColumn[4] = 0;
				DataColumn[5] = 0x30;
				DataColumn[6] = 65;
				// NumberOfColumns, like CellWidth below, is cast to byte, so only its low 8 bits
				// are sent.
				DataColumn[7] = (byte)NumberOfColumns;

				//--- モジュール高さを指定する
				DataModuleHeight[0] = 0x1D;
				DataModuleHeight[1] = 0x28;
				DataModuleHeight[2] = 0x6B;
				DataModuleHeight[3] = 3;
				DataModuleHeight[4] = 0;
				DataModuleHeight[5] = 0x30;
				DataModuleHeight[6] = 67;
				DataModuleHeight[7] = (byte)CellWidth;

				//--- 作成元データを取り込む
				HandleData[0] = 0x1D;
				HandleData[1] = 0x28;
				HandleData[2] = 0x6B;
				// The count is split into low and high bytes. For example, 10 characters give 13
				// (pL 13, pH 0), and 300 give 303 (pL 47, pH 1).
				HandleData[3] = (byte)(TotalLength % 256);
				HandleData[4] = (byte)(TotalLength / 256);
				HandleData[5] = 0x30;
				HandleData[6] = 80;
				HandleData[7] = 0x30;

				//--- 作成したPDF417を印字する
				DataPrint[0] = 0x1D;
				DataPrint[1] = 0x28;
				DataPrint[2] = 0x6B;
				DataPrint[3] = 3;
				DataPrint[4] = 0;
				DataPrint[5] = 0x30;
				DataPrint[6] = 81;
				DataPrint[7] = 0x30;

				//--- 印字位置オーダー
				switch (Alignment)
				{
					// Alignment 0, 1 and 2 map directly to ESC a. Any other value centres, the
					// same as 1.
					case 0:
						sendstring += "\u001Ba0";
						break;
					case 1:
						sendstring += "\u001Ba1";
						break;
					case 2:
						sendstring += "\u001Ba2";
						break;
					default:
						sendstring += "\u001Ba1";
						break;
				}

				//--- 送信
				Send(sendstring);

				//--- ２次元コード(PDF417)印字を実行
				Send(DataColumn, 8);
				Send(DataModuleHeight, 8);
				Send(HandleData, 8);
				// The data is sent between the store header and the print command, and the
				// header's count is expected to match what Send writes for it.
				Send(PDFData);
				Send(DataPrint, 8);

				return 0L;
			}

			/// <summary>
			/// QRコードを印字する。
			/// </summary>
			/// <param name="QRData">作成元データ</param>
			/// <param name="DataLength">データーバイト数指定・０ならデータの長さを使用</param>
			/// <param name="ModuleSize">モジュール幅</param>
			/// <param name="ECLevel">エラー補正レベル</param>
			/// <param name="Alignment">水平位置</param>
			public long PrintQRCode(string QRData, long DataLength, long ModuleSize, long ECLevel, long Alignment)
			{
				byte[] DataSize = new byte[8];//--- モジュール幅
				byte[] DataECLevel = new byte[8];//--- エラー補正レベル
				byte[] HandleData = new byte[8];//--- 作成元データ
				byte[] DataPrint = new byte[8];//--- 印字指定

				//--- バッファークリア
				sendstring = string.Empty;

				//--- データ長取得
				long TotalLength;
				//--- データ長
				if (DataLength == 0)
				{
					// This uses the same pL/pH rule as PrintPDF417 (data length plus 3), but the
					// functions are addressed with cn 0x31.
					TotalLength = QRData.Length + 3;
				}
				else
				{
					TotalLength = DataLength + 3;
				}

				//--- モジュール幅を指定する
				DataSize[0] = 0x1D;
				DataSize[1] = 0x28;
				DataSize[2] = 0x6B;
				DataSize[3] = 3;
				DataSize[4] = 0;
				DataSize[5] = 0x31;
				DataSize[6] = 67;
				DataSize[7] = (byte)ModuleSize;

				//--- エラー補正を指定する
				DataECLevel[0] = 0x1D;
				DataECLevel[1] = 0x28;
				DataECLevel[2] = 0x6B;
				DataECLevel[3] = 3;
				DataECLevel[4] = 0;
				DataECLevel[5] = 0x31;
				DataECLevel[6] = 69;
				// ECLevel 0..3 becomes the ASCII digits 48..51, the standard QR levels L, M, Q and
				// H.
				DataECLevel[7] = (byte)((ECLevel) + 48);

				//--- 作成元データを取り込む
				HandleData[0] = 0x1D;
				HandleData[1] = 0x28;
				HandleData[2] = 0x6B;
				HandleData[3] = (byte)(TotalLength % 256);
				HandleData[4] = (byte)(TotalLength / 256);
				HandleData[5] = 0x31;
				HandleData[6] = 80;
				HandleData[7] = 0x30;

				//--- 作成したQRコードを印字する
				DataPrint[0] = 0x1D;
				DataPrint[1] = 0x28;
				DataPrint[2] = 0x6B;
				DataPrint[3] = 3;
				DataPrint[4] = 0;
				DataPrint[5] = 0x31;
				DataPrint[6] = 81;
				DataPrint[7] = 0x30;

				//--- 印字位置オーダー
				switch (Alignment)
				{
					case 0:
						sendstring += "\u001Ba0";
						break;
					case 1:
						sendstring += "\u001Ba1";
						break;
					case 2:
						sendstring += "\u001Ba2";
						break;
					default:
						sendstring += "\u001Ba1";
						break;
				}

				//--- 送信
				Send(sendstring);

				//--- ２次元コード(QRコード)印字を実行
				Send(DataSize, 8);
				Send(DataECLevel, 8);
				Send(HandleData, 8);
				Send(QRData);
				// After the print command, a trailing LF is sent, which PrintPDF417 does not do.
				Send(DataPrint, 8);
				Send("\n");

				return 0L;
			}

			/// <summary>
			/// ユーザー独自のコマンドサイズ指定で印字データを送信する。
			/// </summary>
			/// <param name="usercmd">コマンド文字列</param>
			/// <param name="cmdlen">コマンド文字数</param>
			/// <returns>常に０</returns>
			public long UserCommand(byte[] usercmd, long cmdlen)
			{
				//--- 送信
				Send(usercmd, (int)cmdlen);
				return 0L;
			}

			/// <summary>
			/// ユーザー独自の文字列で印字データを送信する。
			/// 終端文字を含む用途向け、コマンド長は文字列のLengthで判定。
			/// </summary>
			/// <param name="customstring">文字列</param>
			/// <returns>常に０</returns>
			public long UserString(string customstring)
			{
				//--- 送信
				Send(customstring);
				return 0L;
			}

			/// <summary>
			/// 印字モードを変更します。
			/// </summary>
			/// <param name="IsPageMode">印字モード設定Boolean値</param>
			/// <returns>成功なら０</returns>
			public long SetPageMode(bool IsPageMode)
			{
				const string noOrder = "\x1DP\xCB\xCB";//--- 印字モード変更にかかわりなくオーダーで指定している場合は移動なし
				const string noOrder2 = "\x1DP" + "\0" + "\0";//--- 印字モード変更にかかわりなくオーダーで指定している場合は移動なし
				const string noOrder3 = "\x1BL";//--- XYが設定されていない場合はこの時点で一旦ラインモードに移行する、XYを指定してあったら何もしない。
				const string noOrder4 = "\x1B\u000C";
				const string noOrder5 = "\x1BS";

				// CurrentPageMode changes before any command is sent, and later PrintNormal and
				// PrintText calls read it to choose their spacing and prefix.
				CurrentPageMode = IsPageMode;
				if (IsPageMode == true)//--- ページモードに設定
				{
					// Entering page mode sends GS P with two parameter bytes, then ESC L, which
					// selects page mode.
					Send(noOrder);//--- オーダー指定の場合は移動なし
					Send(noOrder3);//--- XYが設定されていない場合はこの時点で一旦ラインモードに移行する。XYを指定してあったら何もしない。"\x1BS"では処理されなかった。
				}
				else//--- ラインモードに設定
				{
					// Leaving page mode sends ESC FF to print the page-mode data, ESC S to return
					// to standard mode, then GS P with zero parameters.
					Send(noOrder4);//--- ページモードに構成されている場合に印字して(Print and Return)ラインモードに戻る
					Send(noOrder5);//--- ノーマルモードに戻る(ラインモード③)
					Send(noOrder2);//--- オーダー指定の場合なので移動なし
				}
				return 0L;
			}

			/// <summary>
			/// 印字の方向を指定する。
			/// </summary>
			/// <param name="pDirect">印字方向</param>
			/// <returns>成功なら０</returns>
			public long SetPrintDirection(long pDirect)
			{
				const string NotRotate = "\x1BT0";//--- 回転無し
				const string Rotate90 = "\x1BT1";//--- ９０度回転
				const string Rotate180 = "\x1BT2";//--- １８０度回転
				const string Rotate270 = "\x1BT3";//--- ２７０度回転

				// ESC T n sets the page-mode print direction. Values 0..3 are sent as they are,
				// and any other value sends the same command as 3.
				switch (pDirect)
				{
					case 0:
						Send(NotRotate);//--- 回転無し
						break;
					case 1:
						Send(Rotate90);//--- ９０度回転
						break;
					case 2:
						Send(Rotate180);//--- １８０度回転
						break;
					case 3:
						Send(Rotate270);//--- ２７０度回転
						break;
					default:
						Send(Rotate270);//--- エラー
						break;
				}

				return 0L;
			}

			/// <summary>
			/// ページモードの印字エリアの設定
			/// </summary>
			/// <param name="PageHeight">ページモードの印字エリアの高さ</param>
			/// <returns>成功なら０</returns>
			public long SetPrintingArea(long PageHeight)
			{
				int tlo;
				int thi;
				//--- 縦ページ幅の設定
				var PageWidth = new byte[16];//--- 横幅指定
				//--- 印字エリアのコマンド指定
				PageWidth[0] = 0x1B;
				PageWidth[1] = 0x57;
				PageWidth[2] = 0;
				PageWidth[3] = 0;
				PageWidth[4] = 0;
				PageWidth[5] = 0;
				// ESC W sets the area with x and y origin 0. The width comes from
				// pv.m_RecLineWidth in low/high bytes. The height is converted from mm at 203 dots
				// per 25.4 mm. Example: 100 mm gives 799.2, truncated to 799, so lo 31 and hi 3.
				// Only the first 10 of the 16 bytes are sent.
				PageWidth[6] = (byte)(pv.m_RecLineWidth % 256);
				PageWidth[7] = (byte)(pv.m_RecLineWidth / 256);
				int t = (int)(((PageHeight / 25.4) * 203));
				tlo = t % 256;
				thi = t / 256;
				PageWidth[8] = (byte)tlo;
				PageWidth[9] = (byte)thi;
				//--- 送信
				Send(PageWidth, 10);
				return 0L;
			}

			/// <summary>
			/// ページモードの印字開始点をY座標絶対指定する。
			/// </summary>
			/// <param name="AbsolutePosition">（mm単位）</param>
			/// <returns>常に０</returns>
			public long SetAbsoluteVertical(long AbsolutePosition)
			{
				var DataBuff = new byte[8];//--- ページモードの印字原点設定
				//--- コマンド指定
				DataBuff[0] = 0x1D;
				DataBuff[1] = 0x24;
				// GS $ takes an absolute position in dots, computed the same way. Example: 10 mm
				// gives 2030/25.4 = 79.9, truncated to 79, so lo 79 and hi 0. Four of the eight
				// bytes are sent.
				int t = (int)((AbsolutePosition * 203) / 25.4);
				int tlo = t % 256;
				int thi = t / 256;
				DataBuff[2] = (byte)tlo;
				DataBuff[3] = (byte)thi;
				//--- 送信
				Send(DataBuff, 4);
				return 0L;
			}

			/// <summary>
			/// ページモードの印字開始点をY座標相対指定する。
			/// </summary>
			/// <param name="RelativePosition">（mm単位）</param>
			/// <returns>常に０</returns>
			public long SetRelativeVertical(long RelativePosition)
			{
				var DataBuff = new byte[8];//--- ページモードの印字原点設定
				//--- コマンド指定
				DataBuff[0] = 0x1D;
				DataBuff[1] = 0x5C;
				// GS \ is relative. A negative RelativePosition gives a negative t, and the bytes
				// are then taken from its two's-complement form.
				int t = (int)((RelativePosition * 203) / 25.4);
				// The cast truncates toward zero. Example: -5 mm gives -1015/25.4 = -39.96, which
				// becomes -39, so lo 0xD9 and hi 0xFF.
				int tlo = t & 0xFF;
				int thi = (t >> 8) & 0xFF;
				DataBuff[2] = (byte)tlo;
				DataBuff[3] = (byte)thi;
				//--- 送信
				Send(DataBuff, 4);
				return 0L;
			}

            /// <summary>
            /// Bluetoothのプリンタを検索する
            /// </summary>
            private async Task<int> SearchBT()
            {
                // Stores the BluetoothPort instance in the bluetoothport field, sets btsearch
                // before awaiting the search, and returns the search result. A
                // NullReferenceException returns 0 instead.
                try
                {
                    //--- インスタンスを取得する
                    bluetoothport = BluetoothPort.getInstance();

                    btsearch = true;
                    return await bluetoothport.SearchBluetooth();
                }
                catch (NullReferenceException)
                {
                    return 0;
                }
            }

       
            /// <summary>
            /// Static, so every instance shares it. CheckPrinter uses Bluetooth for 0 and the Wi-Fi
            /// port for 1.
            /// </summary>
            private static int Connectinterface = 0;


            /// <summary>
            /// プリンタにコマンドを送る前にプリンタと連携可能かを確認する
            /// </summary>
            private async Task<int> CheckPrinter()
			{
				//--- check printer
				byte[] buff = new byte[9];
				// The challenge is FS ^ ? followed by five random bytes and a 0 terminator, nine
				// bytes in all. Odd positions 3, 5 and 7 use RandomByte, while 4 and 6 use
				// RandomReverseByte.
				byte[] temp = new byte[9];
				var Bufx = new byte[8];//--- 応答コード保存用

				//--- 確認データ構築
				buff[0] = 0x1C;//--- FS
				buff[1] = 0x5E;//--- ^
				buff[2] = 0x3F;//--- ?
				for (int i = 3; i <= 7; i++)
				{
					if (i % 2 > 0)
					{
						buff[i] = RandomByte();
					}
					else
					{
						buff[i] = RandomReverseByte();
					}
				}
				buff[8] = 0;//--- 終端

				temp[0] = 0;
				// Each expected reply byte is the matching challenge byte XORed with a fixed
				// constant. For example, a challenge byte 0x10 expects 0x10 ^ 0x53 = 0x43.
				temp[0] = (byte)(buff[3] ^ 0x53);//--- S
				temp[1] = 0;
				temp[1] = (byte)(buff[4] ^ 0x45);//--- E
				temp[2] = 0;
				temp[2] = (byte)(buff[5] ^ 0x57);//--- W
				temp[3] = 0;
				temp[3] = (byte)(buff[6] ^ 0x4F);//--- O
				temp[4] = 0;
				temp[4] = (byte)(buff[7] ^ 0x4F);//--- O


				//--- 応答データ保存領域をクリアする
				for (int i = 0; i < Bufx.Length; i++)
				{
					Bufx[i] = 0;
				}

				//--- printer check
				switch (Connectinterface)
				{
					case 1:
						await wifiport.Send(buff, 9);
						// Six bytes are read, but only the first five are copied into Bufx and
						// compared.
						await wifiport.ReadBytes(6);
						for (int i = 0; i < 5; i++)
						{
							Bufx[i] = await wifiport.GetByte(i);
						}
						break;
					case 0:
						await bluetoothport.Send(buff, 9);
						await bluetoothport.ReadBytes(6);
						for(int i = 0; i < 5; i++)
						{
							Bufx[i] = await bluetoothport.GetByte(i);
						}							
						break;
					// For any other Connectinterface value nothing is sent, and the all-zero Bufx
					// is compared against the expected bytes.
					default:
						break;
				}

				//--- 応答データの確認
				for (int i = 0; i < 5; i++)
				{
					// A single mismatch sets bOpened false and returns -1. Only when all five
					// bytes match does bOpened become true and the method return 0.
					if (temp[i] != Bufx[i])
					{
						bOpened = false;
						return -1;
					}
				}

				//--- 確認できた
				bOpened = true;
				return 0;
			}

            /// <summary>
            /// Static with an initial count of one, so all instances share a single slot.
            /// </summary>
            private static System.Threading.SemaphoreSlim mobileSemaphore = new System.Threading.SemaphoreSlim(1);
        
        }
	}

}
