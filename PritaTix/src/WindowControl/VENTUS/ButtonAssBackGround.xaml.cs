using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Media;
using Microsoft.Win32;

namespace PritaTix.WindowControl.VENTUS
{
	public partial class ButtonAssBackGround : Window
	{
		private byte[] BProfileData;

		private byte[] BProfileRawData;

		private int ButtonNum;

		private Window LevelSet;

		private Window MacroWindow;

		private Point WindowMouseXY = new Point(0.0, 0.0);

		private SolidColorBrush Color1 = new SolidColorBrush(Color.FromRgb(byte.MaxValue, byte.MaxValue, byte.MaxValue));

		private string MacroFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\PridaRia\\GAMING MOUSE\\VENTUS\\Macro\\";

		private MainPage.Macro.Macrox KeyData = new MainPage.Macro.Macrox();

		private string[] LaunchApp = new string[2]
		{
			"",
			""
		};

		private byte[] MacroData = new byte[292];

		private int filecount = 1;

		private void PathUIString()
		{
			Level.Content = MainPage.Language.Text211;
			Level.ToolTip = MainPage.Language.Text211;
			Asm.Content = MainPage.Language.Text169;
			Re.Content = MainPage.Language.Text170;
			WarningL.Content = MainPage.Language.Text207;
			FS1.Content = MainPage.Language.Text031;
			FS1.ToolTip = MainPage.Language.Text031;
			FS2.Content = MainPage.Language.Text157;
			FS2.ToolTip = MainPage.Language.Text157;
			FS3.Content = MainPage.Language.Text024;
			FS3.ToolTip = MainPage.Language.Text024;
			FS4.Content = MainPage.Language.Text025;
			FS4.ToolTip = MainPage.Language.Text025;
			FS5.Content = MainPage.Language.Text022;
			FS5.ToolTip = MainPage.Language.Text022;
			FS6.Content = MainPage.Language.Text021;
			FS6.ToolTip = MainPage.Language.Text021;
			FS7.Content = MainPage.Language.Text023;
			FS7.ToolTip = MainPage.Language.Text023;
			ENXY.Content = MainPage.Language.Text074;
			LinkB2.ToolTip = MainPage.Language.Text074;
			Level.Content = MainPage.Language.Text171;
			Level.ToolTip = MainPage.Language.Text171;
			ApplyB.Content = MainPage.Language.Text068;
			ApplyB.ToolTip = MainPage.Language.Text068;
			CancelB.Content = MainPage.Language.Text161;
			CancelB.ToolTip = MainPage.Language.Text161;
			OKB.Content = MainPage.Language.Text067;
			OKB.ToolTip = MainPage.Language.Text067;
			S1.Content = MainPage.Language.Text011;
			S1.ToolTip = MainPage.Language.Text011;
			S2.Content = MainPage.Language.Text012;
			S2.ToolTip = MainPage.Language.Text012;
			S3.Content = MainPage.Language.Text013;
			S3.ToolTip = MainPage.Language.Text013;
			S4.Content = MainPage.Language.Text014;
			S4.ToolTip = MainPage.Language.Text014;
			S5.Content = MainPage.Language.Text015;
			S5.ToolTip = MainPage.Language.Text015;
			LLevel.Content = MainPage.Language.Text022;
			LLevel.ToolTip = MainPage.Language.Text022;
			ML.Content = MainPage.Language.Text071;
			KL.Content = MainPage.Language.Text072;
			K1.Content = MainPage.Language.Text001;
			K1.ToolTip = MainPage.Language.Text001;
			K2.Content = MainPage.Language.Text002;
			K2.ToolTip = MainPage.Language.Text002;
			K3.Content = MainPage.Language.Text003;
			K3.ToolTip = MainPage.Language.Text003;
			K4.Content = MainPage.Language.Text004;
			K4.ToolTip = MainPage.Language.Text004;
			K5.Content = MainPage.Language.Text005;
			K5.ToolTip = MainPage.Language.Text005;
			K6.Content = MainPage.Language.Text006;
			K6.ToolTip = MainPage.Language.Text006;
			K7.Content = MainPage.Language.Text007;
			K7.ToolTip = MainPage.Language.Text007;
			K8.Content = MainPage.Language.Text008;
			K8.ToolTip = MainPage.Language.Text008;
			K9.Content = MainPage.Language.Text009;
			K9.ToolTip = MainPage.Language.Text009;
			K10.Content = MainPage.Language.Text010;
			K10.ToolTip = MainPage.Language.Text010;
			M1.Content = MainPage.Language.Text027;
			M1.ToolTip = MainPage.Language.Text027;
			M2.Content = MainPage.Language.Text028;
			M2.ToolTip = MainPage.Language.Text028;
			M3.Content = MainPage.Language.Text029;
			M3.ToolTip = MainPage.Language.Text029;
			M4.Content = MainPage.Language.Text030;
			M4.ToolTip = MainPage.Language.Text030;
			CL.Content = MainPage.Language.Text212;
			AL.Content = MainPage.Language.Text206;
		}

		public ButtonAssBackGround(byte[] Data, int Num)
		{
			InitializeComponent();
			PathUIString();
			ButtonNum = Num;
			initData(Data);
		}

		private void LoadProfileData(byte P)
		{
			switch (P)
			{
			case 0:
				if (EEPROM.EEPROMAddress.Profile1Data == null)
				{
					int num3 = 15104;
					MainPage.Functions.SetFeature(new byte[5]
					{
						0,
						223,
						(byte)(num3 % 256),
						0,
						(byte)(num3 / 256)
					}, MainPage.Define.MouseDevice, 9u);
					byte[] feature7 = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 9);
					EEPROM.EEPROMAddress.P1L = feature7[2];
					EEPROM.EEPROMAddress.PL = feature7[2];
					byte[] array2 = new byte[9];
					for (int num4 = 1; num4 < 47; num4++)
					{
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							223,
							(byte)((num3 + num4) % 256),
							0,
							(byte)((num3 + num4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						array2 = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 9);
						EEPROM.EEPROMAddress.ProfileName[num4 - 1] = array2[2];
						EEPROM.EEPROMAddress.Profile1Name[num4 - 1] = array2[2];
					}
					num3 = 256;
					EEPROM.EEPROMAddress.Profile1Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
					for (int num5 = 0; num5 < 70; num5++)
					{
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							223,
							(byte)((num3 + num5) % 256),
							0,
							(byte)((num3 + num5) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						array2 = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 9);
						EEPROM.EEPROMAddress.ProfileData[num5] = array2[2];
						EEPROM.EEPROMAddress.Profile1Data[num5] = array2[2];
					}
				}
				else
				{
					for (int m = 0; m < EEPROM.EEPROMAddress.Profile1Data.Length; m++)
					{
						EEPROM.EEPROMAddress.ProfileData[m] = EEPROM.EEPROMAddress.Profile1Data[m];
					}
					for (int n = 0; n < EEPROM.EEPROMAddress.Profile1Name.Length; n++)
					{
						EEPROM.EEPROMAddress.ProfileName[n] = EEPROM.EEPROMAddress.Profile1Name[n];
					}
				}
				break;
			case 1:
				if (EEPROM.EEPROMAddress.Profile2Data == null)
				{
					int num6 = 15168;
					MainPage.Functions.SetFeature(new byte[5]
					{
						0,
						223,
						(byte)(num6 % 256),
						0,
						(byte)(num6 / 256)
					}, MainPage.Define.MouseDevice, 9u);
					byte[] feature2 = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 9);
					EEPROM.EEPROMAddress.P2L = feature2[2];
					EEPROM.EEPROMAddress.PL = feature2[2];
					byte[] array2 = new byte[9];
					for (int num7 = 1; num7 < 47; num7++)
					{
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							223,
							(byte)((num6 + num7) % 256),
							0,
							(byte)((num6 + num7) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						array2 = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 9);
						EEPROM.EEPROMAddress.ProfileName[num7 - 1] = array2[2];
						EEPROM.EEPROMAddress.Profile2Name[num7 - 1] = array2[2];
					}
					num6 = 336;
					EEPROM.EEPROMAddress.Profile2Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
					for (int num8 = 0; num8 < 70; num8++)
					{
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							223,
							(byte)((num6 + num8) % 256),
							0,
							(byte)((num6 + num8) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						array2 = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 9);
						EEPROM.EEPROMAddress.ProfileData[num8] = array2[2];
						EEPROM.EEPROMAddress.Profile2Data[num8] = array2[2];
					}
				}
				else
				{
					for (int num9 = 0; num9 < EEPROM.EEPROMAddress.Profile2Data.Length; num9++)
					{
						EEPROM.EEPROMAddress.ProfileData[num9] = EEPROM.EEPROMAddress.Profile2Data[num9];
					}
					for (int num10 = 0; num10 < EEPROM.EEPROMAddress.Profile2Name.Length; num10++)
					{
						EEPROM.EEPROMAddress.ProfileName[num10] = EEPROM.EEPROMAddress.Profile2Name[num10];
					}
				}
				break;
			case 2:
				if (EEPROM.EEPROMAddress.Profile3Data == null)
				{
					int num = 15232;
					MainPage.Functions.SetFeature(new byte[5]
					{
						0,
						223,
						(byte)(num % 256),
						0,
						(byte)(num / 256)
					}, MainPage.Define.MouseDevice, 9u);
					byte[] feature6 = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 9);
					EEPROM.EEPROMAddress.P3L = feature6[2];
					EEPROM.EEPROMAddress.PL = feature6[2];
					byte[] array2 = new byte[9];
					for (int j = 1; j < 47; j++)
					{
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							223,
							(byte)((num + j) % 256),
							0,
							(byte)((num + j) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						array2 = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 9);
						EEPROM.EEPROMAddress.ProfileName[j - 1] = array2[2];
						EEPROM.EEPROMAddress.Profile3Name[j - 1] = array2[2];
					}
					num = 416;
					EEPROM.EEPROMAddress.Profile3Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
					for (int k = 0; k < 70; k++)
					{
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							223,
							(byte)((num + k) % 256),
							0,
							(byte)((num + k) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						array2 = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 9);
						EEPROM.EEPROMAddress.ProfileData[k] = array2[2];
						EEPROM.EEPROMAddress.Profile3Data[k] = array2[2];
					}
				}
				else
				{
					for (int num2 = 0; num2 < EEPROM.EEPROMAddress.Profile3Data.Length; num2++)
					{
						EEPROM.EEPROMAddress.ProfileData[num2] = EEPROM.EEPROMAddress.Profile3Data[num2];
					}
					for (int num10 = 0; num10 < EEPROM.EEPROMAddress.Profile3Name.Length; num10++)
					{
						EEPROM.EEPROMAddress.ProfileName[num10] = EEPROM.EEPROMAddress.Profile3Name[num10];
					}
				}
				break;
			case 3:
				if (EEPROM.EEPROMAddress.Profile4Data == null)
				{
					int num11 = 15296;
					MainPage.Functions.SetFeature(new byte[5]
					{
						0,
						223,
						(byte)(num11 % 256),
						0,
						(byte)(num11 / 256)
					}, MainPage.Define.MouseDevice, 9u);
					byte[] feature3 = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 9);
					EEPROM.EEPROMAddress.P4L = feature3[2];
					EEPROM.EEPROMAddress.PL = feature3[2];
					byte[] array2 = new byte[9];
					for (int num12 = 1; num12 < 47; num12++)
					{
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							223,
							(byte)((num11 + num12) % 256),
							0,
							(byte)((num11 + num12) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						array2 = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 9);
						EEPROM.EEPROMAddress.ProfileName[num12 - 1] = array2[2];
						EEPROM.EEPROMAddress.Profile4Name[num12 - 1] = array2[2];
					}
					num11 = 512;
					EEPROM.EEPROMAddress.Profile4Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
					for (int num13 = 0; num13 < 70; num13++)
					{
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							223,
							(byte)((num11 + num13) % 256),
							0,
							(byte)((num11 + num13) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						array2 = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 9);
						EEPROM.EEPROMAddress.ProfileData[num13] = array2[2];
						EEPROM.EEPROMAddress.Profile4Data[num13] = array2[2];
					}
				}
				else
				{
					for (int num14 = 0; num14 < EEPROM.EEPROMAddress.Profile4Data.Length; num14++)
					{
						EEPROM.EEPROMAddress.ProfileData[num14] = EEPROM.EEPROMAddress.Profile4Data[num14];
					}
					for (int num10 = 0; num10 < EEPROM.EEPROMAddress.Profile4Name.Length; num10++)
					{
						EEPROM.EEPROMAddress.ProfileName[num10] = EEPROM.EEPROMAddress.Profile4Name[num10];
					}
				}
				break;
			case 4:
				if (EEPROM.EEPROMAddress.Profile5Data == null)
				{
					int num15 = 15360;
					MainPage.Functions.SetFeature(new byte[5]
					{
						0,
						223,
						(byte)(num15 % 256),
						0,
						(byte)(num15 / 256)
					}, MainPage.Define.MouseDevice, 9u);
					byte[] feature4 = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 9);
					EEPROM.EEPROMAddress.P5L = feature4[2];
					EEPROM.EEPROMAddress.PL = feature4[2];
					byte[] array2 = new byte[9];
					for (int num16 = 1; num16 < 47; num16++)
					{
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							223,
							(byte)((num15 + num16) % 256),
							0,
							(byte)((num15 + num16) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						array2 = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 9);
						EEPROM.EEPROMAddress.ProfileName[num16 - 1] = array2[2];
						EEPROM.EEPROMAddress.Profile5Name[num16 - 1] = array2[2];
					}
					num15 = 592;
					EEPROM.EEPROMAddress.Profile5Data = new byte[EEPROM.EEPROMAddress.ProfileData.Length];
					for (int num17 = 0; num17 < 70; num17++)
					{
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							223,
							(byte)((num15 + num17) % 256),
							0,
							(byte)((num15 + num17) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						array2 = MainPage.Functions.GetFeature(0, MainPage.Define.MouseDevice, 9);
						EEPROM.EEPROMAddress.ProfileData[num17] = array2[2];
						EEPROM.EEPROMAddress.Profile5Data[num17] = array2[2];
					}
				}
				else
				{
					for (int num18 = 0; num18 < EEPROM.EEPROMAddress.Profile5Data.Length; num18++)
					{
						EEPROM.EEPROMAddress.ProfileData[num18] = EEPROM.EEPROMAddress.Profile5Data[num18];
					}
					for (int num10 = 0; num10 < EEPROM.EEPROMAddress.Profile5Name.Length; num10++)
					{
						EEPROM.EEPROMAddress.ProfileName[num10] = EEPROM.EEPROMAddress.Profile5Name[num10];
					}
				}
				break;
			}
		}

		private void ListMacro()
		{
			MAssign.Items.Clear();
			string[] files = Directory.GetFiles(MacroFolder, "*.mac", SearchOption.AllDirectories);
			for (int i = 0; i < files.Length; i++)
			{
				ComboBoxItem comboBoxItem = new ComboBoxItem();
				comboBoxItem.VerticalAlignment = VerticalAlignment.Stretch;
				comboBoxItem.HorizontalAlignment = HorizontalAlignment.Stretch;
				comboBoxItem.Width = 210.0;
				comboBoxItem.Height = 25.0;
				comboBoxItem.MaxWidth = 210.0;
				comboBoxItem.MinHeight = 25.0;
				comboBoxItem.MaxWidth = 210.0;
				comboBoxItem.MinHeight = 25.0;
				comboBoxItem.Style = (Style)TryFindResource("TtComboBoxItemII");
				comboBoxItem.FontSize = 14.0;
				comboBoxItem.Content = MainPage.Functions.SmallerString(files[i].Replace("\\\\", "\\").Replace(MacroFolder, "").Replace(".mac", ""), 28);
				comboBoxItem.ToolTip = files[i].Replace("\\\\", "\\").Replace(MacroFolder, "").Replace(".mac", "");
				MAssign.Items.Add(comboBoxItem);
				comboBoxItem = null;
			}
		}

		private void switchProfile()
		{
			Function.SelectedIndex = -1;
			SenFunction.SelectedIndex = -1;
			SingleKeyFunction.SelectedIndex = -1;
			CL1.Content = "";
			AL1.Content = "";
			switch (BProfileData[14 + 1 * ButtonNum])
			{
			case 0:
			{
				byte b = BProfileData[25 + 4 * ButtonNum];
				switch (b)
				{
				case 0:
					SingleKeyFunction.SelectedIndex = 6;
					break;
				case 1:
					SingleKeyFunction.SelectedIndex = 7;
					break;
				}
				MRB.IsChecked = true;
				Function.SelectedIndex = 2;
				SingleKey.Visibility = Visibility.Visible;
				SenGrid.Visibility = Visibility.Hidden;
				Launch.Visibility = Visibility.Hidden;
				Macro.Visibility = Visibility.Hidden;
				break;
			}
			case 1:
			{
				byte b2 = BProfileData[25 + 4 * ButtonNum];
				switch (b2)
				{
				case 1:
					SingleKeyFunction.SelectedIndex = 0;
					break;
				case 2:
					SingleKeyFunction.SelectedIndex = 1;
					break;
				case 4:
					SingleKeyFunction.SelectedIndex = 2;
					break;
				case 8:
					SingleKeyFunction.SelectedIndex = 4;
					break;
				case 16:
					SingleKeyFunction.SelectedIndex = 5;
					break;
				case 3:
					break;
				}
				MRB.IsChecked = true;
				Function.SelectedIndex = 2;
				SingleKey.Visibility = Visibility.Visible;
				SenGrid.Visibility = Visibility.Hidden;
				Launch.Visibility = Visibility.Hidden;
				Macro.Visibility = Visibility.Hidden;
				break;
			}
			case 2:
				KRB.IsChecked = true;
				Function.SelectedIndex = 2;
				SingleKey.Visibility = Visibility.Visible;
				SenGrid.Visibility = Visibility.Hidden;
				Launch.Visibility = Visibility.Hidden;
				Macro.Visibility = Visibility.Hidden;
				if (BProfileData[26 + 4 * ButtonNum] == 79)
				{
					MRB.IsChecked = true;
					SingleKeyFunction.SelectedIndex = 15;
				}
				else if (BProfileData[26 + 4 * ButtonNum] == 80)
				{
					MRB.IsChecked = true;
					SingleKeyFunction.SelectedIndex = 16;
				}
				else if (BProfileData[26 + 4 * ButtonNum] == 81)
				{
					MRB.IsChecked = true;
					SingleKeyFunction.SelectedIndex = 17;
				}
				else if (BProfileData[26 + 4 * ButtonNum] == 82)
				{
					MRB.IsChecked = true;
					SingleKeyFunction.SelectedIndex = 18;
				}
				else if (BProfileData[26 + 4 * ButtonNum] == 62)
				{
					MRB.IsChecked = true;
					SingleKeyFunction.SelectedIndex = 20;
				}
				else if (BProfileData[26 + 4 * ButtonNum] == 74 && BProfileData[25 + 4 * ButtonNum] == 4)
				{
					MRB.IsChecked = true;
					SingleKeyFunction.SelectedIndex = 19;
				}
				else
				{
					byte b3 = BProfileData[25 + 4 * ButtonNum];
					switch (b3)
					{
					case 0:
					{
						string[] keyData5 = MainPage.Macro.GetKeyData(BProfileData[26 + 4 * ButtonNum]);
						CL1.Content = keyData5[0];
						break;
					}
					case 1:
					{
						string[] keyData8 = MainPage.Macro.GetKeyData(112);
						CL1.Content = keyData8[0];
						break;
					}
					case 2:
					{
						string[] keyData3 = MainPage.Macro.GetKeyData(113);
						CL1.Content = keyData3[0];
						break;
					}
					case 4:
					{
						string[] keyData7 = MainPage.Macro.GetKeyData(114);
						CL1.Content = keyData7[0];
						break;
					}
					case 8:
					{
						string[] keyData9 = MainPage.Macro.GetKeyData(115);
						CL1.Content = keyData9[0];
						break;
					}
					case 16:
					{
						string[] keyData2 = MainPage.Macro.GetKeyData(116);
						CL1.Content = keyData2[0];
						break;
					}
					case 32:
					{
						string[] keyData6 = MainPage.Macro.GetKeyData(117);
						CL1.Content = keyData6[0];
						break;
					}
					case 64:
					{
						string[] keyData4 = MainPage.Macro.GetKeyData(118);
						CL1.Content = keyData4[0];
						break;
					}
					case 128:
					{
						string[] keyData = MainPage.Macro.GetKeyData(119);
						CL1.Content = keyData[0];
						break;
					}
					}
				}
				break;
			case 3:
			{
				byte b4 = BProfileData[26 + 4 * ButtonNum];
				switch (b4)
				{
				case 0:
					switch (BProfileData[25 + 4 * ButtonNum])
					{
					case 234:
						SingleKeyFunction.SelectedIndex = 8;
						break;
					case 233:
						SingleKeyFunction.SelectedIndex = 9;
						break;
					case 181:
						SingleKeyFunction.SelectedIndex = 13;
						break;
					case 182:
						SingleKeyFunction.SelectedIndex = 14;
						break;
					case 205:
						SingleKeyFunction.SelectedIndex = 12;
						break;
					}
					break;
				case 1:
					if (BProfileData[25 + 4 * ButtonNum] == 131)
					{
						SingleKeyFunction.SelectedIndex = 11;
					}
					break;
				case 2:
					if (BProfileData[25 + 4 * ButtonNum] == 35)
					{
						SingleKeyFunction.SelectedIndex = 10;
					}
					break;
				}
				MRB.IsChecked = true;
				Function.SelectedIndex = 2;
				SingleKey.Visibility = Visibility.Visible;
				SenGrid.Visibility = Visibility.Hidden;
				Launch.Visibility = Visibility.Hidden;
				Macro.Visibility = Visibility.Hidden;
				break;
			}
			case 6:
			{
				Function.SelectedIndex = 1;
				base.Cursor = Cursors.Wait;
				string[] macro = MainPage.Functions.GetMacro(MainPage.Define.NowProfile, ButtonNum);
				for (int i = 0; i < MAssign.Items.Count; i++)
				{
					if (((ComboBoxItem)MAssign.Items[i]).Content.ToString() == macro[0])
					{
						MAssign.SelectedIndex = i;
						break;
					}
				}
				try
				{
					switch (Convert.ToInt32(macro[1]))
					{
					case 4:
						MRepeat.SelectedIndex = 3;
						break;
					case 5:
						MRepeat.SelectedIndex = 0;
						break;
					case 7:
						MRepeat.SelectedIndex = 2;
						break;
					case 12:
						MRepeat.SelectedIndex = 1;
						break;
					default:
						MRepeat.SelectedIndex = 0;
						break;
					}
				}
				catch (SystemException)
				{
				}
				base.Cursor = Cursors.Arrow;
				break;
			}
			case 9:
				Function.SelectedIndex = 3;
				SenFunction.SelectedIndex = 1;
				SingleKey.Visibility = Visibility.Hidden;
				SenGrid.Visibility = Visibility.Visible;
				Launch.Visibility = Visibility.Hidden;
				Macro.Visibility = Visibility.Hidden;
				break;
			case 10:
				Function.SelectedIndex = 3;
				SenFunction.SelectedIndex = 2;
				SingleKey.Visibility = Visibility.Hidden;
				SenGrid.Visibility = Visibility.Visible;
				Launch.Visibility = Visibility.Hidden;
				Macro.Visibility = Visibility.Hidden;
				break;
			case 11:
				Function.SelectedIndex = 3;
				SenFunction.SelectedIndex = 4;
				SingleKey.Visibility = Visibility.Hidden;
				SenGrid.Visibility = Visibility.Visible;
				Launch.Visibility = Visibility.Hidden;
				Macro.Visibility = Visibility.Hidden;
				break;
			case 16:
				Function.SelectedIndex = 3;
				SenFunction.SelectedIndex = 0;
				SenGrid.Visibility = Visibility.Visible;
				SingleKey.Visibility = Visibility.Hidden;
				Launch.Visibility = Visibility.Hidden;
				Macro.Visibility = Visibility.Hidden;
				break;
			case 21:
				Function.SelectedIndex = 3;
				SenFunction.SelectedIndex = 3;
				SingleKey.Visibility = Visibility.Hidden;
				SenGrid.Visibility = Visibility.Visible;
				Launch.Visibility = Visibility.Hidden;
				Macro.Visibility = Visibility.Hidden;
				break;
			case 13:
				Function.SelectedIndex = 5;
				break;
			case 15:
				Function.SelectedIndex = 4;
				break;
			default:
				Function.SelectedIndex = 6;
				break;
			}
			LaunchApp = MainPage.Functions.VENTUSRunApp(MainPage.Define.NowProfile, ButtonNum, returnV: false);
		}

		private void initData(byte[] Data)
		{
			BProfileData = new byte[Data.Length];
			BProfileRawData = new byte[Data.Length];
			for (int i = 0; i < Data.Length; i++)
			{
				BProfileData[i] = Data[i];
				BProfileRawData[i] = Data[i];
			}
			switchProfile();
		}

		private IntPtr WndProc(IntPtr hwnd, int Msg, IntPtr wParam, IntPtr lParam, ref bool handled)
		{
			switch (Msg)
			{
			case 255:
			{
				uint pcbSize3 = 0u;
				ArrayList[] rawData = MainPage.Functions.GetRawData(lParam);
				MainPage.RawHIDInput.GetRawInputDeviceInfo((IntPtr)rawData[0][2], 536870919u, IntPtr.Zero, ref pcbSize3);
				IntPtr intPtr = Marshal.AllocHGlobal((int)pcbSize3);
				MainPage.RawHIDInput.GetRawInputDeviceInfo((IntPtr)rawData[0][2], 536870919u, intPtr, ref pcbSize3);
				string text = Marshal.PtrToStringAnsi(intPtr);
				Marshal.FreeHGlobal(intPtr);
				text = text.ToUpper();
				if (Convert.ToInt32(rawData[0][1]) == 1 && KRB.IsChecked.Value)
				{
					MainPage.Macro.initKeyDatax();
					KeyData = MainPage.Macro.RecordMacro(hwnd, Msg, wParam, lParam);
					if (KeyData.Action == MainPage.Language.S75)
					{
						AL1.Content = KeyData.Button;
						if (KeyData.Button == "L-Ctrl")
						{
							BProfileData[14 + 1 * ButtonNum] = 2;
							BProfileData[25 + 4 * ButtonNum] = 1;
							BProfileData[26 + 4 * ButtonNum] = 0;
							BProfileData[27 + 4 * ButtonNum] = 0;
							BProfileData[28 + 4 * ButtonNum] = 0;
						}
						else if (KeyData.Button == "L-Shift")
						{
							BProfileData[14 + 1 * ButtonNum] = 2;
							BProfileData[25 + 4 * ButtonNum] = 2;
							BProfileData[26 + 4 * ButtonNum] = 0;
							BProfileData[27 + 4 * ButtonNum] = 0;
							BProfileData[28 + 4 * ButtonNum] = 0;
						}
						else if (KeyData.Button == "L-Alt")
						{
							BProfileData[14 + 1 * ButtonNum] = 2;
							BProfileData[25 + 4 * ButtonNum] = 4;
							BProfileData[26 + 4 * ButtonNum] = 0;
							BProfileData[27 + 4 * ButtonNum] = 0;
							BProfileData[28 + 4 * ButtonNum] = 0;
						}
						else if (KeyData.Button == "L-Win")
						{
							BProfileData[14 + 1 * ButtonNum] = 2;
							BProfileData[25 + 4 * ButtonNum] = 8;
							BProfileData[26 + 4 * ButtonNum] = 0;
							BProfileData[27 + 4 * ButtonNum] = 0;
							BProfileData[28 + 4 * ButtonNum] = 0;
						}
						else if (KeyData.Button == "R-Ctrl")
						{
							BProfileData[14 + 1 * ButtonNum] = 2;
							BProfileData[25 + 4 * ButtonNum] = 16;
							BProfileData[26 + 4 * ButtonNum] = 0;
							BProfileData[27 + 4 * ButtonNum] = 0;
							BProfileData[28 + 4 * ButtonNum] = 0;
						}
						else if (KeyData.Button == "R-Shift")
						{
							BProfileData[14 + 1 * ButtonNum] = 2;
							BProfileData[25 + 4 * ButtonNum] = 32;
							BProfileData[26 + 4 * ButtonNum] = 0;
							BProfileData[27 + 4 * ButtonNum] = 0;
							BProfileData[28 + 4 * ButtonNum] = 0;
						}
						else if (KeyData.Button == "R-Alt")
						{
							BProfileData[14 + 1 * ButtonNum] = 2;
							BProfileData[25 + 4 * ButtonNum] = 64;
							BProfileData[26 + 4 * ButtonNum] = 0;
							BProfileData[27 + 4 * ButtonNum] = 0;
							BProfileData[28 + 4 * ButtonNum] = 0;
						}
						else if (KeyData.Button == "R-Win")
						{
							BProfileData[14 + 1 * ButtonNum] = 2;
							BProfileData[25 + 4 * ButtonNum] = 128;
							BProfileData[26 + 4 * ButtonNum] = 0;
							BProfileData[27 + 4 * ButtonNum] = 0;
							BProfileData[28 + 4 * ButtonNum] = 0;
						}
						else
						{
							BProfileData[14 + 1 * ButtonNum] = 2;
							BProfileData[25 + 4 * ButtonNum] = 0;
							BProfileData[26 + 4 * ButtonNum] = MainPage.Macro.GetKeyScanCode(KeyData.Button, KeyData.Action);
							BProfileData[27 + 4 * ButtonNum] = 0;
							BProfileData[28 + 4 * ButtonNum] = 0;
						}
						ApplyB.IsEnabled = true;
						OKB.IsEnabled = true;
					}
				}
				if (text.Contains("PID_1004") && text.Contains("VID_264A"))
				{
					int num3 = Convert.ToInt32(rawData[0][1]);
					if (num3 == 2)
					{
						string text3 = $"{rawData[3][0]:X10}";
						if (text3.Length <= 4)
						{
							break;
						}
						if (text3.Substring(text3.Length - 4, 4) == "02A4")
						{
							switch (Convert.ToInt16(text3.Substring(5, 1), 16))
							{
							case 0:
								if ((BProfileData[0] & 0x03) == 0)
								{
									BProfileData[1] = BProfileRawData[1];
									BProfileData[6] = BProfileRawData[6];
								}
								else
								{
									BProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 0);
									BProfileRawData[0] = (byte)((BProfileData[0] & 0xFC) | 0);
									EEPROM.EEPROMAddress.ProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 0);
								}
								break;
							case 1:
								if ((BProfileData[0] & 0x03) == 1)
								{
									BProfileData[2] = BProfileRawData[2];
									BProfileData[7] = BProfileRawData[7];
								}
								else
								{
									BProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 1);
									BProfileRawData[0] = (byte)((BProfileData[0] & 0xFC) | 1);
									EEPROM.EEPROMAddress.ProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 1);
								}
								break;
							case 2:
								if ((BProfileData[0] & 0x03) == 2)
								{
									BProfileData[3] = BProfileRawData[3];
									BProfileData[8] = BProfileRawData[8];
								}
								else
								{
									BProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 2);
									BProfileRawData[0] = (byte)((BProfileData[0] & 0xFC) | 2);
									EEPROM.EEPROMAddress.ProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 2);
								}
								break;
							case 3:
								if ((BProfileData[0] & 0x03) == 3)
								{
									BProfileData[4] = BProfileRawData[4];
									BProfileData[9] = BProfileRawData[9];
								}
								else
								{
									BProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 3);
									BProfileRawData[0] = (byte)((BProfileData[0] & 0xFC) | 3);
									EEPROM.EEPROMAddress.ProfileData[0] = (byte)((BProfileData[0] & 0xFC) | 3);
								}
								break;
							}
							switchProfile();
						}
						else if (text3.Substring(text3.Length - 4, 4) == "01A4")
						{
							Mouse.OverrideCursor = Cursors.Wait;
							byte b = Convert.ToByte(text3.Substring(4, 1), 16);
							MainPage.Define.NowProfile = b;
							LoadProfileData(b);
							initData(EEPROM.EEPROMAddress.ProfileData);
							Mouse.OverrideCursor = Cursors.Arrow;
						}
					}
				}
				break;
			}
			}
			return IntPtr.Zero;
		}

		private void Window_Closing(object sender, CancelEventArgs e)
		{
			try
			{
				if (LevelSet != null)
				{
					LevelSet.Close();
				}
			}
			catch (SystemException)
			{
			}
			try
			{
				if (MacroWindow != null)
				{
					MacroWindow.Close();
				}
			}
			catch (SystemException)
			{
			}
		}

		private void Window_Activated(object sender, EventArgs e)
		{
			try
			{
				if (LevelSet != null)
				{
					LevelSet.Activate();
				}
			}
			catch (SystemException)
			{
			}
			try
			{
				if (MacroWindow != null)
				{
					MacroWindow.Activate();
				}
			}
			catch (SystemException)
			{
			}
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			IntPtr intPtr = new WindowInteropHelper(this).Handle;
			HwndSource.FromHwnd(intPtr).AddHook(WndProc);
			MainPage.Functions.RegRawInput2(intPtr);
			ApplyB.IsEnabled = false;
			OKB.IsEnabled = false;
		}

		private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			try
			{
				if (WindowMouseXY.X < 545.0 && WindowMouseXY.Y < 33.0)
				{
					DragMove();
				}
			}
			catch (InvalidOperationException)
			{
			}
		}

		private void Window_MouseMove(object sender, MouseEventArgs e)
		{
			WindowMouseXY = Mouse.GetPosition(this);
		}

		private void ApplyB_MouseEnter(object sender, MouseEventArgs e)
		{
			MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonON.png", UriKind.Absolute), Color1);
		}

		private void ApplyB_MouseLeave(object sender, MouseEventArgs e)
		{
			MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyButtonOFF.png", UriKind.Absolute), Color1);
		}

		private void ApplyB_MouseDown(object sender, MouseButtonEventArgs e)
		{
			e.Handled = true;
		}

		private void CancelB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			for (int i = 0; i < BProfileData.Length; i++)
			{
				if (BProfileData[i] != EEPROM.EEPROMAddress.ProfileData[i] || BProfileRawData[i] != EEPROM.EEPROMAddress.ProfileData[i])
				{
					BProfileData[i] = EEPROM.EEPROMAddress.ProfileData[i];
					MainPage.Functions.SetFeature(new byte[6]
					{
						0,
						196,
						15,
						0,
						(byte)i,
						BProfileData[i]
					}, MainPage.Define.MouseDevice, 9u);
				}
			}
			RegistryKey registryKey = Registry.CurrentUser;
			registryKey = registryKey.OpenSubKey("Software", writable: true);
			registryKey = registryKey.CreateSubKey("PridaRia");
			registryKey = Registry.CurrentUser;
			registryKey = registryKey.OpenSubKey("Software", writable: true);
			registryKey = registryKey.OpenSubKey("PridaRia", writable: true);
			registryKey = registryKey.CreateSubKey("GAMING MOUSE");
			registryKey = Registry.CurrentUser;
			registryKey = registryKey.OpenSubKey("Software", writable: true);
			registryKey = registryKey.OpenSubKey("PridaRia", writable: true);
			registryKey = registryKey.OpenSubKey("GAMING MOUSE", writable: true);
			registryKey = registryKey.CreateSubKey("VENTUS");
			registryKey = Registry.CurrentUser;
			registryKey = registryKey.OpenSubKey("Software", writable: true);
			registryKey = registryKey.OpenSubKey("PridaRia", writable: true);
			registryKey = registryKey.OpenSubKey("GAMING MOUSE", writable: true);
			registryKey = registryKey.OpenSubKey("VENTUS", writable: true);
			registryKey.SetValue(string.Concat("Profile", MainPage.Define.NowProfile, "Button", ButtonNum, "App"), LaunchApp[0]);
			registryKey.SetValue(string.Concat("Profile", MainPage.Define.NowProfile, "Button", ButtonNum, "AppName"), LaunchApp[1]);
			MainPage.Functions.SetFeature(new byte[5]
			{
				0,
				196,
				15,
				1,
				(byte)(BProfileData[0] & 0x03)
			}, MainPage.Define.MouseDevice, 9u);
			base.DialogResult = false;
		}

		private bool WriteMacro()
		{
			if (Function.SelectedIndex == 1)
			{
				if (MAssign.SelectedIndex == -1)
				{
					return false;
				}
				if (MRepeat.SelectedIndex == -1)
				{
					return false;
				}
				switch (MainPage.Define.NowProfile)
				{
				case 0:
					switch (ButtonNum)
					{
					case 0:
						for (int num29 = 0; num29 < MacroData.Length; num29++)
						{
							EEPROM.EEPROMAddress.Profile1Macro1[num29] = MacroData[num29];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((768 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile1Macro1[3],
							(byte)((768 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((769 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile1Macro1[2],
							(byte)((769 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((770 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile1Macro1[1],
							(byte)((770 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((771 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile1Macro1[0],
							(byte)((771 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num44 = 0; num44 < 35; num44++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((3328 + num44) % 256),
								EEPROM.EEPROMAddress.Profile1Macro1[5 + num44],
								(byte)((3328 + num44) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num55 = 0; num55 < 252; num55++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((1024 + num55) % 256),
								EEPROM.EEPROMAddress.Profile1Macro1[40 + num55],
								(byte)((1024 + num55) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 1:
						for (int num39 = 0; num39 < MacroData.Length; num39++)
						{
							EEPROM.EEPROMAddress.Profile1Macro2[num39] = MacroData[num39];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((768 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile1Macro2[3],
							(byte)((768 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((769 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile1Macro2[2],
							(byte)((769 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((770 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile1Macro2[1],
							(byte)((770 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((771 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile1Macro2[0],
							(byte)((771 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num48 = 0; num48 < 35; num48++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((3376 + num48) % 256),
								EEPROM.EEPROMAddress.Profile1Macro2[5 + num48],
								(byte)((3376 + num48) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num56 = 0; num56 < 252; num56++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((1280 + num56) % 256),
								EEPROM.EEPROMAddress.Profile1Macro2[40 + num56],
								(byte)((1280 + num56) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 2:
						for (int num40 = 0; num40 < MacroData.Length; num40++)
						{
							EEPROM.EEPROMAddress.Profile1Macro3[num40] = MacroData[num40];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((768 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile1Macro3[3],
							(byte)((768 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((769 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile1Macro3[2],
							(byte)((769 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((770 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile1Macro3[1],
							(byte)((770 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((771 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile1Macro3[0],
							(byte)((771 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num49 = 0; num49 < 35; num49++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((3424 + num49) % 256),
								EEPROM.EEPROMAddress.Profile1Macro3[5 + num49],
								(byte)((3424 + num49) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num57 = 0; num57 < 252; num57++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((1536 + num57) % 256),
								EEPROM.EEPROMAddress.Profile1Macro3[40 + num57],
								(byte)((1536 + num57) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 3:
						for (int num41 = 0; num41 < MacroData.Length; num41++)
						{
							EEPROM.EEPROMAddress.Profile1Macro4[num41] = MacroData[num41];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((768 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile1Macro4[3],
							(byte)((768 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((769 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile1Macro4[2],
							(byte)((769 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((770 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile1Macro4[1],
							(byte)((770 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((771 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile1Macro4[0],
							(byte)((771 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num50 = 0; num50 < 35; num50++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((3472 + num50) % 256),
								EEPROM.EEPROMAddress.Profile1Macro4[5 + num50],
								(byte)((3472 + num50) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num58 = 0; num58 < 252; num58++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((1792 + num58) % 256),
								EEPROM.EEPROMAddress.Profile1Macro4[40 + num58],
								(byte)((1792 + num58) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 4:
						for (int num42 = 0; num42 < MacroData.Length; num42++)
						{
							EEPROM.EEPROMAddress.Profile1Macro5[num42] = MacroData[num42];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((768 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile1Macro5[3],
							(byte)((768 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((769 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile1Macro5[2],
							(byte)((769 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((770 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile1Macro5[1],
							(byte)((770 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((771 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile1Macro5[0],
							(byte)((771 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num51 = 0; num51 < 35; num51++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((3520 + num51) % 256),
								EEPROM.EEPROMAddress.Profile1Macro5[5 + num51],
								(byte)((3520 + num51) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num59 = 0; num59 < 252; num59++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((2048 + num59) % 256),
								EEPROM.EEPROMAddress.Profile1Macro5[40 + num59],
								(byte)((2048 + num59) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 5:
						for (int num43 = 0; num43 < MacroData.Length; num43++)
						{
							EEPROM.EEPROMAddress.Profile1Macro6[num43] = MacroData[num43];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((768 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile1Macro6[3],
							(byte)((768 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((769 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile1Macro6[2],
							(byte)((769 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((770 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile1Macro6[1],
							(byte)((770 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((771 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile1Macro6[0],
							(byte)((771 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num52 = 0; num52 < 35; num52++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((3568 + num52) % 256),
								EEPROM.EEPROMAddress.Profile1Macro6[5 + num52],
								(byte)((3568 + num52) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num60 = 0; num60 < 252; num60++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((2304 + num60) % 256),
								EEPROM.EEPROMAddress.Profile1Macro6[40 + num60],
								(byte)((2304 + num60) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 6:
						for (int num45 = 0; num45 < MacroData.Length; num45++)
						{
							EEPROM.EEPROMAddress.Profile1Macro7[num45] = MacroData[num45];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((768 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile1Macro7[3],
							(byte)((768 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((769 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile1Macro7[2],
							(byte)((769 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((770 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile1Macro7[1],
							(byte)((770 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((771 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile1Macro7[0],
							(byte)((771 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num53 = 0; num53 < 35; num53++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((3616 + num53) % 256),
								EEPROM.EEPROMAddress.Profile1Macro7[5 + num53],
								(byte)((3616 + num53) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num61 = 0; num61 < 252; num61++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((2560 + num61) % 256),
								EEPROM.EEPROMAddress.Profile1Macro7[40 + num61],
								(byte)((2560 + num61) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 7:
						for (int num46 = 0; num46 < MacroData.Length; num46++)
						{
							EEPROM.EEPROMAddress.Profile1Macro8[num46] = MacroData[num46];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((768 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile1Macro8[3],
							(byte)((768 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((769 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile1Macro8[2],
							(byte)((769 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((770 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile1Macro8[1],
							(byte)((770 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((771 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile1Macro8[0],
							(byte)((771 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num54 = 0; num54 < 35; num54++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((3664 + num54) % 256),
								EEPROM.EEPROMAddress.Profile1Macro8[5 + num54],
								(byte)((3664 + num54) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num62 = 0; num62 < 252; num62++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((2816 + num62) % 256),
								EEPROM.EEPROMAddress.Profile1Macro8[40 + num62],
								(byte)((2816 + num62) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 8:
						for (int num38 = 0; num38 < MacroData.Length; num38++)
						{
							EEPROM.EEPROMAddress.Profile1Macro9[num38] = MacroData[num38];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((768 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile1Macro9[3],
							(byte)((768 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((769 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile1Macro9[2],
							(byte)((769 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((770 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile1Macro9[1],
							(byte)((770 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((771 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile1Macro9[0],
							(byte)((771 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num47 = 0; num47 < 35; num47++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((3712 + num47) % 256),
								EEPROM.EEPROMAddress.Profile1Macro9[5 + num47],
								(byte)((3712 + num47) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num63 = 0; num63 < 252; num63++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((3072 + num63) % 256),
								EEPROM.EEPROMAddress.Profile1Macro9[40 + num63],
								(byte)((3072 + num63) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					}
					break;
				case 1:
					switch (ButtonNum)
					{
					case 0:
						for (int num9 = 0; num9 < MacroData.Length; num9++)
						{
							EEPROM.EEPROMAddress.Profile2Macro1[num9] = MacroData[num9];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((812 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile2Macro1[3],
							(byte)((812 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((813 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile2Macro1[2],
							(byte)((813 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((814 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile2Macro1[1],
							(byte)((814 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((815 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile2Macro1[0],
							(byte)((815 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num13 = 0; num13 < 35; num13++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((6144 + num13) % 256),
								EEPROM.EEPROMAddress.Profile2Macro1[5 + num13],
								(byte)((6144 + num13) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num30 = 0; num30 < 252; num30++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((3840 + num30) % 256),
								EEPROM.EEPROMAddress.Profile2Macro1[40 + num30],
								(byte)((3840 + num30) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 1:
						for (int num10 = 0; num10 < MacroData.Length; num10++)
						{
							EEPROM.EEPROMAddress.Profile2Macro2[num10] = MacroData[num10];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((812 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile2Macro2[3],
							(byte)((812 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((813 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile2Macro2[2],
							(byte)((813 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((814 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile2Macro2[1],
							(byte)((814 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((815 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile2Macro2[0],
							(byte)((815 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num14 = 0; num14 < 35; num14++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((6192 + num14) % 256),
								EEPROM.EEPROMAddress.Profile2Macro2[5 + num14],
								(byte)((6192 + num14) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num31 = 0; num31 < 252; num31++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((4096 + num31) % 256),
								EEPROM.EEPROMAddress.Profile2Macro2[40 + num31],
								(byte)((4096 + num31) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 2:
						for (int num16 = 0; num16 < MacroData.Length; num16++)
						{
							EEPROM.EEPROMAddress.Profile2Macro3[num16] = MacroData[num16];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((812 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile2Macro3[3],
							(byte)((812 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((813 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile2Macro3[2],
							(byte)((813 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((814 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile2Macro3[1],
							(byte)((814 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((815 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile2Macro3[0],
							(byte)((815 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num18 = 0; num18 < 35; num18++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((6240 + num18) % 256),
								EEPROM.EEPROMAddress.Profile2Macro3[5 + num18],
								(byte)((6240 + num18) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num32 = 0; num32 < 252; num32++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((4352 + num32) % 256),
								EEPROM.EEPROMAddress.Profile2Macro3[40 + num32],
								(byte)((4352 + num32) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 3:
						for (int num20 = 0; num20 < MacroData.Length; num20++)
						{
							EEPROM.EEPROMAddress.Profile2Macro4[num20] = MacroData[num20];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((812 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile2Macro4[3],
							(byte)((812 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((813 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile2Macro4[2],
							(byte)((813 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((814 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile2Macro4[1],
							(byte)((814 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((815 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile2Macro4[0],
							(byte)((815 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num19 = 0; num19 < 35; num19++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((6288 + num19) % 256),
								EEPROM.EEPROMAddress.Profile2Macro4[5 + num19],
								(byte)((6288 + num19) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num21 = 0; num21 < 252; num21++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((4608 + num21) % 256),
								EEPROM.EEPROMAddress.Profile2Macro4[40 + num21],
								(byte)((4608 + num21) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 4:
						for (int num11 = 0; num11 < MacroData.Length; num11++)
						{
							EEPROM.EEPROMAddress.Profile2Macro5[num11] = MacroData[num11];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((812 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile2Macro5[3],
							(byte)((812 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((813 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile2Macro5[2],
							(byte)((813 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((814 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile2Macro5[1],
							(byte)((814 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((815 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile2Macro5[0],
							(byte)((815 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num15 = 0; num15 < 35; num15++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((6336 + num15) % 256),
								EEPROM.EEPROMAddress.Profile2Macro5[5 + num15],
								(byte)((6336 + num15) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num33 = 0; num33 < 252; num33++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((4864 + num33) % 256),
								EEPROM.EEPROMAddress.Profile2Macro5[40 + num33],
								(byte)((4864 + num33) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 5:
						for (int num12 = 0; num12 < MacroData.Length; num12++)
						{
							EEPROM.EEPROMAddress.Profile2Macro6[num12] = MacroData[num12];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((812 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile2Macro6[3],
							(byte)((812 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((813 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile2Macro6[2],
							(byte)((813 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((814 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile2Macro6[1],
							(byte)((814 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((815 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile2Macro6[0],
							(byte)((815 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num17 = 0; num17 < 35; num17++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((6384 + num17) % 256),
								EEPROM.EEPROMAddress.Profile2Macro6[5 + num17],
								(byte)((6384 + num17) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num34 = 0; num34 < 252; num34++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((5120 + num34) % 256),
								EEPROM.EEPROMAddress.Profile2Macro6[40 + num34],
								(byte)((5120 + num34) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 6:
						for (int num22 = 0; num22 < MacroData.Length; num22++)
						{
							EEPROM.EEPROMAddress.Profile2Macro7[num22] = MacroData[num22];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((812 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile2Macro7[3],
							(byte)((812 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((813 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile2Macro7[2],
							(byte)((813 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((814 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile2Macro7[1],
							(byte)((814 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((815 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile2Macro7[0],
							(byte)((815 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num15 = 0; num15 < 35; num15++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((6432 + num15) % 256),
								EEPROM.EEPROMAddress.Profile2Macro7[5 + num15],
								(byte)((6432 + num15) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num35 = 0; num35 < 252; num35++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((5376 + num35) % 256),
								EEPROM.EEPROMAddress.Profile2Macro7[40 + num35],
								(byte)((5376 + num35) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 7:
						for (int num23 = 0; num23 < MacroData.Length; num23++)
						{
							EEPROM.EEPROMAddress.Profile2Macro8[num23] = MacroData[num23];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((812 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile2Macro8[3],
							(byte)((812 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((813 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile2Macro8[2],
							(byte)((813 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((814 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile2Macro8[1],
							(byte)((814 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((815 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile2Macro8[0],
							(byte)((815 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num25 = 0; num25 < 35; num25++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((6480 + num25) % 256),
								EEPROM.EEPROMAddress.Profile2Macro8[5 + num25],
								(byte)((6480 + num25) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num36 = 0; num36 < 252; num36++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((5632 + num36) % 256),
								EEPROM.EEPROMAddress.Profile2Macro8[40 + num36],
								(byte)((5632 + num36) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 8:
						for (int num27 = 0; num27 < MacroData.Length; num27++)
						{
							EEPROM.EEPROMAddress.Profile2Macro9[num27] = MacroData[num27];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((812 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile2Macro9[3],
							(byte)((812 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((813 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile2Macro9[2],
							(byte)((813 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((814 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile2Macro9[1],
							(byte)((814 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((815 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile2Macro9[0],
							(byte)((815 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num29 = 0; num29 < 35; num29++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((6528 + num29) % 256),
								EEPROM.EEPROMAddress.Profile2Macro9[5 + num29],
								(byte)((6528 + num29) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num37 = 0; num37 < 252; num37++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((5888 + num37) % 256),
								EEPROM.EEPROMAddress.Profile2Macro9[40 + num37],
								(byte)((5888 + num37) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					}
					break;
				case 2:
					switch (ButtonNum)
					{
					case 0:
						for (int num19 = 0; num19 < MacroData.Length; num19++)
						{
							EEPROM.EEPROMAddress.Profile3Macro1[num19] = MacroData[num19];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((856 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile3Macro1[3],
							(byte)((856 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((857 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile3Macro1[2],
							(byte)((857 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((858 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile3Macro1[1],
							(byte)((858 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((859 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile3Macro1[0],
							(byte)((859 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num20 = 0; num20 < 35; num20++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((8960 + num20) % 256),
								EEPROM.EEPROMAddress.Profile3Macro1[5 + num20],
								(byte)((8960 + num20) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num23 = 0; num23 < 252; num23++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((6656 + num23) % 256),
								EEPROM.EEPROMAddress.Profile3Macro1[40 + num23],
								(byte)((6656 + num23) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 1:
						for (int num5 = 0; num5 < MacroData.Length; num5++)
						{
							EEPROM.EEPROMAddress.Profile3Macro2[num5] = MacroData[num5];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((856 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile3Macro2[3],
							(byte)((856 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((857 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile3Macro2[2],
							(byte)((857 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((858 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile3Macro2[1],
							(byte)((858 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((859 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile3Macro2[0],
							(byte)((859 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num18 = 0; num18 < 35; num18++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((9008 + num18) % 256),
								EEPROM.EEPROMAddress.Profile3Macro2[5 + num18],
								(byte)((9008 + num18) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num24 = 0; num24 < 252; num24++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((6912 + num24) % 256),
								EEPROM.EEPROMAddress.Profile3Macro2[40 + num24],
								(byte)((6912 + num24) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 2:
						for (int num13 = 0; num13 < MacroData.Length; num13++)
						{
							EEPROM.EEPROMAddress.Profile3Macro3[num13] = MacroData[num13];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((856 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile3Macro3[3],
							(byte)((856 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((857 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile3Macro3[2],
							(byte)((857 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((858 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile3Macro3[1],
							(byte)((858 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((859 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile3Macro3[0],
							(byte)((859 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num15 = 0; num15 < 35; num15++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((9056 + num15) % 256),
								EEPROM.EEPROMAddress.Profile3Macro3[5 + num15],
								(byte)((9056 + num15) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num25 = 0; num25 < 252; num25++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((7168 + num25) % 256),
								EEPROM.EEPROMAddress.Profile3Macro3[40 + num25],
								(byte)((7168 + num25) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 3:
						for (int num7 = 0; num7 < MacroData.Length; num7++)
						{
							EEPROM.EEPROMAddress.Profile3Macro4[num7] = MacroData[num7];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((856 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile3Macro4[3],
							(byte)((856 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((857 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile3Macro4[2],
							(byte)((857 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((858 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile3Macro4[1],
							(byte)((858 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((859 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile3Macro4[0],
							(byte)((859 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num8 = 0; num8 < 35; num8++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((9104 + num8) % 256),
								EEPROM.EEPROMAddress.Profile3Macro4[5 + num8],
								(byte)((9104 + num8) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num26 = 0; num26 < 252; num26++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((7424 + num26) % 256),
								EEPROM.EEPROMAddress.Profile3Macro4[40 + num26],
								(byte)((7424 + num26) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 4:
						for (int num9 = 0; num9 < MacroData.Length; num9++)
						{
							EEPROM.EEPROMAddress.Profile3Macro5[num9] = MacroData[num9];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((856 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile3Macro5[3],
							(byte)((856 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((857 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile3Macro5[2],
							(byte)((857 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((858 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile3Macro5[1],
							(byte)((858 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((859 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile3Macro5[0],
							(byte)((859 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num17 = 0; num17 < 35; num17++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((9152 + num17) % 256),
								EEPROM.EEPROMAddress.Profile3Macro5[5 + num17],
								(byte)((9152 + num17) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num27 = 0; num27 < 252; num27++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((7680 + num27) % 256),
								EEPROM.EEPROMAddress.Profile3Macro5[40 + num27],
								(byte)((7680 + num27) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 5:
						for (int num11 = 0; num11 < MacroData.Length; num11++)
						{
							EEPROM.EEPROMAddress.Profile3Macro6[num11] = MacroData[num11];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((856 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile3Macro6[3],
							(byte)((856 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((857 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile3Macro6[2],
							(byte)((857 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((858 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile3Macro6[1],
							(byte)((858 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((859 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile3Macro6[0],
							(byte)((859 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num14 = 0; num14 < 35; num14++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((9200 + num14) % 256),
								EEPROM.EEPROMAddress.Profile3Macro6[5 + num14],
								(byte)((9200 + num14) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num28 = 0; num28 < 252; num28++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((7936 + num28) % 256),
								EEPROM.EEPROMAddress.Profile3Macro6[40 + num28],
								(byte)((7936 + num28) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 6:
						for (int num16 = 0; num16 < MacroData.Length; num16++)
						{
							EEPROM.EEPROMAddress.Profile3Macro7[num16] = MacroData[num16];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((856 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile3Macro7[3],
							(byte)((856 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((857 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile3Macro7[2],
							(byte)((857 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((858 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile3Macro7[1],
							(byte)((858 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((859 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile3Macro7[0],
							(byte)((859 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num21 = 0; num21 < 35; num21++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((9248 + num21) % 256),
								EEPROM.EEPROMAddress.Profile3Macro7[5 + num21],
								(byte)((9248 + num21) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num30 = 0; num30 < 252; num30++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((8192 + num30) % 256),
								EEPROM.EEPROMAddress.Profile3Macro7[40 + num30],
								(byte)((8192 + num30) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 7:
						for (int num12 = 0; num12 < MacroData.Length; num12++)
						{
							EEPROM.EEPROMAddress.Profile3Macro8[num12] = MacroData[num12];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((856 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile3Macro8[3],
							(byte)((856 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((857 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile3Macro8[2],
							(byte)((857 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((858 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile3Macro8[1],
							(byte)((858 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((859 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile3Macro8[0],
							(byte)((859 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num22 = 0; num22 < 35; num22++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((9296 + num22) % 256),
								EEPROM.EEPROMAddress.Profile3Macro8[5 + num22],
								(byte)((9296 + num22) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num31 = 0; num31 < 252; num31++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((8448 + num31) % 256),
								EEPROM.EEPROMAddress.Profile3Macro8[40 + num31],
								(byte)((8448 + num31) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 8:
						for (int num6 = 0; num6 < MacroData.Length; num6++)
						{
							EEPROM.EEPROMAddress.Profile3Macro9[num6] = MacroData[num6];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((856 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile3Macro9[3],
							(byte)((856 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((857 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile3Macro9[2],
							(byte)((857 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((858 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile3Macro9[1],
							(byte)((858 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((859 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile3Macro9[0],
							(byte)((859 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num10 = 0; num10 < 35; num10++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((9344 + num10) % 256),
								EEPROM.EEPROMAddress.Profile3Macro9[5 + num10],
								(byte)((9344 + num10) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num32 = 0; num32 < 252; num32++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((8704 + num32) % 256),
								EEPROM.EEPROMAddress.Profile3Macro9[40 + num32],
								(byte)((8704 + num32) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					}
					break;
				case 3:
					switch (ButtonNum)
					{
					case 0:
						for (int num4 = 0; num4 < MacroData.Length; num4++)
						{
							EEPROM.EEPROMAddress.Profile4Macro1[num4] = MacroData[num4];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((900 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile4Macro1[3],
							(byte)((900 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((901 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile4Macro1[2],
							(byte)((901 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((902 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile4Macro1[1],
							(byte)((902 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((903 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile4Macro1[0],
							(byte)((903 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num12 = 0; num12 < 35; num12++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((11776 + num12) % 256),
								EEPROM.EEPROMAddress.Profile4Macro1[5 + num12],
								(byte)((11776 + num12) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num15 = 0; num15 < 252; num15++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((9472 + num15) % 256),
								EEPROM.EEPROMAddress.Profile4Macro1[40 + num15],
								(byte)((9472 + num15) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 1:
						for (int num2 = 0; num2 < MacroData.Length; num2++)
						{
							EEPROM.EEPROMAddress.Profile4Macro2[num2] = MacroData[num2];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((900 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile4Macro2[3],
							(byte)((900 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((901 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile4Macro2[2],
							(byte)((901 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((902 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile4Macro2[1],
							(byte)((902 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((903 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile4Macro2[0],
							(byte)((903 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num12 = 0; num12 < 35; num12++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((11824 + num12) % 256),
								EEPROM.EEPROMAddress.Profile4Macro2[5 + num12],
								(byte)((11824 + num12) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num16 = 0; num16 < 252; num16++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((9728 + num16) % 256),
								EEPROM.EEPROMAddress.Profile4Macro2[40 + num16],
								(byte)((9728 + num16) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 2:
						for (int num3 = 0; num3 < MacroData.Length; num3++)
						{
							EEPROM.EEPROMAddress.Profile4Macro3[num3] = MacroData[num3];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((900 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile4Macro3[3],
							(byte)((900 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((901 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile4Macro3[2],
							(byte)((901 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((902 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile4Macro3[1],
							(byte)((902 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((903 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile4Macro3[0],
							(byte)((903 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num5 = 0; num5 < 35; num5++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((11872 + num5) % 256),
								EEPROM.EEPROMAddress.Profile4Macro3[5 + num5],
								(byte)((11872 + num5) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num17 = 0; num17 < 252; num17++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((9984 + num17) % 256),
								EEPROM.EEPROMAddress.Profile4Macro3[40 + num17],
								(byte)((9984 + num17) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 3:
						for (int num7 = 0; num7 < MacroData.Length; num7++)
						{
							EEPROM.EEPROMAddress.Profile4Macro4[num7] = MacroData[num7];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((900 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile4Macro4[3],
							(byte)((900 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((901 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile4Macro4[2],
							(byte)((901 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((902 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile4Macro4[1],
							(byte)((902 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((903 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile4Macro4[0],
							(byte)((903 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num8 = 0; num8 < 35; num8++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((11920 + num8) % 256),
								EEPROM.EEPROMAddress.Profile4Macro4[5 + num8],
								(byte)((11920 + num8) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num18 = 0; num18 < 252; num18++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((10240 + num18) % 256),
								EEPROM.EEPROMAddress.Profile4Macro4[40 + num18],
								(byte)((10240 + num18) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 4:
						for (int num9 = 0; num9 < MacroData.Length; num9++)
						{
							EEPROM.EEPROMAddress.Profile4Macro5[num9] = MacroData[num9];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((900 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile4Macro5[3],
							(byte)((900 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((901 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile4Macro5[2],
							(byte)((901 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((902 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile4Macro5[1],
							(byte)((902 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((903 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile4Macro5[0],
							(byte)((903 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num11 = 0; num11 < 35; num11++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((11968 + num11) % 256),
								EEPROM.EEPROMAddress.Profile4Macro5[5 + num11],
								(byte)((11968 + num11) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num15 = 0; num15 < 252; num15++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((10496 + num15) % 256),
								EEPROM.EEPROMAddress.Profile4Macro5[40 + num15],
								(byte)((10496 + num15) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 5:
						for (int num16 = 0; num16 < MacroData.Length; num16++)
						{
							EEPROM.EEPROMAddress.Profile4Macro6[num16] = MacroData[num16];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((900 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile4Macro6[3],
							(byte)((900 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((901 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile4Macro6[2],
							(byte)((901 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((902 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile4Macro6[1],
							(byte)((902 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((903 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile4Macro6[0],
							(byte)((903 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num19 = 0; num19 < 35; num19++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((12016 + num19) % 256),
								EEPROM.EEPROMAddress.Profile4Macro6[5 + num19],
								(byte)((12016 + num19) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num20 = 0; num20 < 252; num20++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((10752 + num20) % 256),
								EEPROM.EEPROMAddress.Profile4Macro6[40 + num20],
								(byte)((10752 + num20) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 6:
						for (int num21 = 0; num21 < MacroData.Length; num21++)
						{
							EEPROM.EEPROMAddress.Profile4Macro7[num21] = MacroData[num21];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((900 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile4Macro7[3],
							(byte)((900 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((901 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile4Macro7[2],
							(byte)((901 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((902 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile4Macro7[1],
							(byte)((902 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((903 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile4Macro7[0],
							(byte)((903 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num22 = 0; num22 < 35; num22++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((12064 + num22) % 256),
								EEPROM.EEPROMAddress.Profile4Macro7[5 + num22],
								(byte)((12064 + num22) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num24 = 0; num24 < 252; num24++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((11008 + num24) % 256),
								EEPROM.EEPROMAddress.Profile4Macro7[40 + num24],
								(byte)((11008 + num24) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 7:
						for (int num12 = 0; num12 < MacroData.Length; num12++)
						{
							EEPROM.EEPROMAddress.Profile4Macro8[num12] = MacroData[num12];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((900 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile4Macro8[3],
							(byte)((900 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((901 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile4Macro8[2],
							(byte)((901 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((902 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile4Macro8[1],
							(byte)((902 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((903 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile4Macro8[0],
							(byte)((903 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num23 = 0; num23 < 35; num23++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((12112 + num23) % 256),
								EEPROM.EEPROMAddress.Profile4Macro8[5 + num23],
								(byte)((12112 + num23) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num25 = 0; num25 < 252; num25++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((11264 + num25) % 256),
								EEPROM.EEPROMAddress.Profile4Macro8[40 + num25],
								(byte)((11264 + num25) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 8:
						for (int num13 = 0; num13 < MacroData.Length; num13++)
						{
							EEPROM.EEPROMAddress.Profile4Macro9[num13] = MacroData[num13];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((900 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile4Macro9[3],
							(byte)((900 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((901 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile4Macro9[2],
							(byte)((901 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((902 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile4Macro9[1],
							(byte)((902 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((903 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile4Macro9[0],
							(byte)((903 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num26 = 0; num26 < 35; num26++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((12160 + num26) % 256),
								EEPROM.EEPROMAddress.Profile4Macro9[5 + num26],
								(byte)((12160 + num26) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num28 = 0; num28 < 252; num28++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((11520 + num28) % 256),
								EEPROM.EEPROMAddress.Profile4Macro9[40 + num28],
								(byte)((11520 + num28) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					}
					break;
				case 4:
					switch (ButtonNum)
					{
					case 0:
						for (int num14 = 0; num14 < MacroData.Length; num14++)
						{
							EEPROM.EEPROMAddress.Profile5Macro1[num14] = MacroData[num14];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((944 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile5Macro1[3],
							(byte)((944 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((945 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile5Macro1[2],
							(byte)((945 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((946 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile5Macro1[1],
							(byte)((946 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((947 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile5Macro1[0],
							(byte)((947 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num21 = 0; num21 < 35; num21++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((14592 + num21) % 256),
								EEPROM.EEPROMAddress.Profile5Macro1[5 + num21],
								(byte)((14592 + num21) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num29 = 0; num29 < 252; num29++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((12288 + num29) % 256),
								EEPROM.EEPROMAddress.Profile5Macro1[40 + num29],
								(byte)((12288 + num29) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 1:
						for (int num8 = 0; num8 < MacroData.Length; num8++)
						{
							EEPROM.EEPROMAddress.Profile5Macro2[num8] = MacroData[num8];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((944 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile5Macro2[3],
							(byte)((944 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((945 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile5Macro2[2],
							(byte)((945 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((946 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile5Macro2[1],
							(byte)((946 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((947 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile5Macro2[0],
							(byte)((947 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num21 = 0; num21 < 35; num21++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((14640 + num21) % 256),
								EEPROM.EEPROMAddress.Profile5Macro2[5 + num21],
								(byte)((14640 + num21) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num30 = 0; num30 < 252; num30++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((12544 + num30) % 256),
								EEPROM.EEPROMAddress.Profile5Macro2[40 + num30],
								(byte)((12544 + num30) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 2:
						for (int num9 = 0; num9 < MacroData.Length; num9++)
						{
							EEPROM.EEPROMAddress.Profile5Macro3[num9] = MacroData[num9];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((944 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile5Macro3[3],
							(byte)((944 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((945 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile5Macro3[2],
							(byte)((945 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((946 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile5Macro3[1],
							(byte)((946 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((947 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile5Macro3[0],
							(byte)((947 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num21 = 0; num21 < 35; num21++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((14688 + num21) % 256),
								EEPROM.EEPROMAddress.Profile5Macro3[5 + num21],
								(byte)((14688 + num21) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num31 = 0; num31 < 252; num31++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((12800 + num31) % 256),
								EEPROM.EEPROMAddress.Profile5Macro3[40 + num31],
								(byte)((12800 + num31) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 3:
						for (int num10 = 0; num10 < MacroData.Length; num10++)
						{
							EEPROM.EEPROMAddress.Profile5Macro4[num10] = MacroData[num10];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((944 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile5Macro4[3],
							(byte)((944 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((945 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile5Macro4[2],
							(byte)((945 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((946 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile5Macro4[1],
							(byte)((946 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((947 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile5Macro4[0],
							(byte)((947 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num21 = 0; num21 < 35; num21++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((14736 + num21) % 256),
								EEPROM.EEPROMAddress.Profile5Macro4[5 + num21],
								(byte)((14736 + num21) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num32 = 0; num32 < 252; num32++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((13056 + num32) % 256),
								EEPROM.EEPROMAddress.Profile5Macro4[40 + num32],
								(byte)((13056 + num32) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 4:
						for (int num11 = 0; num11 < MacroData.Length; num11++)
						{
							EEPROM.EEPROMAddress.Profile5Macro5[num11] = MacroData[num11];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((944 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile5Macro5[3],
							(byte)((944 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((945 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile5Macro5[2],
							(byte)((945 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((946 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile5Macro5[1],
							(byte)((946 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((947 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile5Macro5[0],
							(byte)((947 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num21 = 0; num21 < 35; num21++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((14784 + num21) % 256),
								EEPROM.EEPROMAddress.Profile5Macro5[5 + num21],
								(byte)((14784 + num21) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num34 = 0; num34 < 252; num34++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((13312 + num34) % 256),
								EEPROM.EEPROMAddress.Profile5Macro5[40 + num34],
								(byte)((13312 + num34) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 5:
						for (int num12 = 0; num12 < MacroData.Length; num12++)
						{
							EEPROM.EEPROMAddress.Profile5Macro6[num12] = MacroData[num12];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((944 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile5Macro6[3],
							(byte)((944 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((945 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile5Macro6[2],
							(byte)((945 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((946 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile5Macro6[1],
							(byte)((946 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((947 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile5Macro6[0],
							(byte)((947 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num21 = 0; num21 < 35; num21++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((14832 + num21) % 256),
								EEPROM.EEPROMAddress.Profile5Macro6[5 + num21],
								(byte)((14832 + num21) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num35 = 0; num35 < 252; num35++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((13568 + num35) % 256),
								EEPROM.EEPROMAddress.Profile5Macro6[40 + num35],
								(byte)((13568 + num35) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 6:
						for (int num13 = 0; num13 < MacroData.Length; num13++)
						{
							EEPROM.EEPROMAddress.Profile5Macro7[num13] = MacroData[num13];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((944 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile5Macro7[3],
							(byte)((944 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((945 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile5Macro7[2],
							(byte)((945 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((946 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile5Macro7[1],
							(byte)((946 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((947 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile5Macro7[0],
							(byte)((947 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num21 = 0; num21 < 35; num21++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((14880 + num21) % 256),
								EEPROM.EEPROMAddress.Profile5Macro7[5 + num21],
								(byte)((14880 + num21) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num36 = 0; num36 < 252; num36++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((13824 + num36) % 256),
								EEPROM.EEPROMAddress.Profile5Macro7[40 + num36],
								(byte)((13824 + num36) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 7:
						for (int num14 = 0; num14 < MacroData.Length; num14++)
						{
							EEPROM.EEPROMAddress.Profile5Macro8[num14] = MacroData[num14];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((944 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile5Macro8[3],
							(byte)((944 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((945 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile5Macro8[2],
							(byte)((945 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((946 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile5Macro8[1],
							(byte)((946 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((947 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile5Macro8[0],
							(byte)((947 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num21 = 0; num21 < 35; num21++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((14928 + num21) % 256),
								EEPROM.EEPROMAddress.Profile5Macro8[5 + num21],
								(byte)((14928 + num21) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num37 = 0; num37 < 252; num37++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((14080 + num37) % 256),
								EEPROM.EEPROMAddress.Profile5Macro8[40 + num37],
								(byte)((14080 + num37) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					case 8:
						for (int num15 = 0; num15 < MacroData.Length; num15++)
						{
							EEPROM.EEPROMAddress.Profile5Macro9[num15] = MacroData[num15];
						}
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((944 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile5Macro9[3],
							(byte)((944 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((945 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile5Macro9[2],
							(byte)((945 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((946 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile5Macro9[1],
							(byte)((946 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						MainPage.Functions.SetFeature(new byte[5]
						{
							0,
							222,
							(byte)((947 + ButtonNum * 4) % 256),
							EEPROM.EEPROMAddress.Profile5Macro9[0],
							(byte)((947 + ButtonNum * 4) / 256)
						}, MainPage.Define.MouseDevice, 9u);
						for (int num16 = 0; num16 < 35; num16++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((14976 + num16) % 256),
								EEPROM.EEPROMAddress.Profile5Macro9[5 + num16],
								(byte)((14976 + num16) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						for (int num33 = 0; num33 < 252; num33++)
						{
							MainPage.Functions.SetFeature(new byte[5]
							{
								0,
								222,
								(byte)((14336 + num33) % 256),
								EEPROM.EEPROMAddress.Profile5Macro9[40 + num33],
								(byte)((14336 + num33) / 256)
							}, MainPage.Define.MouseDevice, 9u);
						}
						break;
					}
					break;
				}
			}
			MainPage.Functions.SetFeature(new byte[5]
			{
				0,
				196,
				2,
				0,
				0
			}, MainPage.Define.MouseDevice, 9u);
			return true;
		}

		private void OKB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			Mouse.OverrideCursor = Cursors.Wait;
			if (!WriteMacro())
			{
				Mouse.OverrideCursor = Cursors.Arrow;
				return;
			}
			for (int i = 0; i < BProfileData.Length; i++)
			{
				if (BProfileData[i] != EEPROM.EEPROMAddress.ProfileData[i])
				{
					EEPROM.EEPROMAddress.ProfileData[i] = BProfileData[i];
					switch (MainPage.Define.NowProfile)
					{
					case 0:
						EEPROM.EEPROMAddress.Profile1Data[i] = BProfileData[i];
						break;
					case 1:
						EEPROM.EEPROMAddress.Profile2Data[i] = BProfileData[i];
						break;
					case 2:
						EEPROM.EEPROMAddress.Profile3Data[i] = BProfileData[i];
						break;
					case 3:
						EEPROM.EEPROMAddress.Profile4Data[i] = BProfileData[i];
						break;
					case 4:
						EEPROM.EEPROMAddress.Profile5Data[i] = BProfileData[i];
						break;
					}
					MainPage.Functions.SetFeature(new byte[6]
					{
						0,
						196,
						15,
						0,
						(byte)i,
						BProfileData[i]
					}, MainPage.Define.MouseDevice, 9u);
				}
			}
			Mouse.OverrideCursor = Cursors.Arrow;
			base.DialogResult = true;
		}

		private void ApplyB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			Mouse.OverrideCursor = Cursors.Wait;
			if (!WriteMacro())
			{
				Mouse.OverrideCursor = Cursors.Arrow;
				return;
			}
			for (int i = 0; i < BProfileData.Length; i++)
			{
				if (BProfileData[i] != BProfileRawData[i])
				{
					BProfileRawData[i] = BProfileData[i];
					MainPage.Functions.SetFeature(new byte[6]
					{
						0,
						196,
						15,
						0,
						(byte)i,
						BProfileData[i]
					}, MainPage.Define.MouseDevice, 9u);
				}
			}
			MainPage.Functions.SetFeature(new byte[5]
			{
				0,
				196,
				15,
				1,
				(byte)(BProfileData[0] & 0x03)
			}, MainPage.Define.MouseDevice, 9u);
			Mouse.OverrideCursor = Cursors.Arrow;
			ApplyB.IsEnabled = false;
		}

		private void LinkB_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			string text = (((Label)sender).Background as ImageBrush).ImageSource.ToString();
			if (text.Contains("LinkOFF.png"))
			{
				if (((Label)sender).Name == "LinkB2")
				{
					SenSliderGrid.Visibility = Visibility.Visible;
					SenSlider.Visibility = Visibility.Hidden;
					XY.Visibility = Visibility.Hidden;
					SenSliderX.Value = SenSlider.Value;
					SenSliderY.Value = SenSlider.Value;
				}
				MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/LinkON.png", UriKind.Absolute), Color1);
			}
			else if (text.Contains("LinkON.png"))
			{
				if (((Label)sender).Name == "LinkB2")
				{
					SenSliderGrid.Visibility = Visibility.Hidden;
					SenSlider.Visibility = Visibility.Visible;
					XY.Visibility = Visibility.Visible;
					SenSlider.Value = SenSliderX.Value;
				}
				MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/LinkOFF.png", UriKind.Absolute), Color1);
			}
			ApplyB.IsEnabled = true;
			OKB.IsEnabled = true;
		}

		private void SenSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			if (X != null && Y != null && XY != null)
			{
				((Slider)sender).Value = Convert.ToInt32(((Slider)sender).Value);
				if (((Slider)sender).Name == "SenSliderX")
				{
					X.Margin = new Thickness(11.0 + (((Slider)sender).Value - 1.0) * 5.8, 4.0, 0.0, 0.0);
					X.Content = MainPage.Functions.PathDPIValue(((Slider)sender).Value);
					BProfileData[25 + 4 * ButtonNum] = MainPage.Functions.A95PathDPIValue(((Slider)sender).Value);
				}
				else if (((Slider)sender).Name == "SenSliderY")
				{
					Y.Margin = new Thickness(11.0 + (((Slider)sender).Value - 1.0) * 5.8, 33.0, 0.0, 0.0);
					Y.Content = MainPage.Functions.PathDPIValue(((Slider)sender).Value);
					BProfileData[26 + 4 * ButtonNum] = MainPage.Functions.A95PathDPIValue(((Slider)sender).Value);
				}
				else if (((Slider)sender).Name == "SenSlider")
				{
					XY.Margin = new Thickness(109.0 + (((Slider)sender).Value - 1.0) * 5.8, 178.0, 0.0, 0.0);
					XY.Content = MainPage.Functions.PathDPIValue(((Slider)sender).Value);
					BProfileData[25 + 4 * ButtonNum] = MainPage.Functions.A95PathDPIValue(((Slider)sender).Value);
					BProfileData[26 + 4 * ButtonNum] = MainPage.Functions.A95PathDPIValue(((Slider)sender).Value);
				}
			}
			ApplyB.IsEnabled = true;
			OKB.IsEnabled = true;
		}

		private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			switch (((ComboBox)sender).SelectedIndex)
			{
			case 0:
				switch (ButtonNum)
				{
				case 0:
					BProfileData[14 + 1 * ButtonNum] = 1;
					BProfileData[25 + 4 * ButtonNum] = 1;
					BProfileData[26 + 4 * ButtonNum] = 0;
					BProfileData[27 + 4 * ButtonNum] = 0;
					BProfileData[28 + 4 * ButtonNum] = 0;
					break;
				case 1:
					BProfileData[14 + 1 * ButtonNum] = 1;
					BProfileData[25 + 4 * ButtonNum] = 2;
					BProfileData[26 + 4 * ButtonNum] = 0;
					BProfileData[27 + 4 * ButtonNum] = 0;
					BProfileData[28 + 4 * ButtonNum] = 0;
					break;
				case 2:
					BProfileData[14 + 1 * ButtonNum] = 1;
					BProfileData[25 + 4 * ButtonNum] = 4;
					BProfileData[26 + 4 * ButtonNum] = 0;
					BProfileData[27 + 4 * ButtonNum] = 0;
					BProfileData[28 + 4 * ButtonNum] = 0;
					break;
				case 3:
					BProfileData[14 + 1 * ButtonNum] = 1;
					BProfileData[25 + 4 * ButtonNum] = 8;
					BProfileData[26 + 4 * ButtonNum] = 0;
					BProfileData[27 + 4 * ButtonNum] = 0;
					BProfileData[28 + 4 * ButtonNum] = 0;
					break;
				case 4:
					BProfileData[14 + 1 * ButtonNum] = 1;
					BProfileData[25 + 4 * ButtonNum] = 16;
					BProfileData[26 + 4 * ButtonNum] = 0;
					BProfileData[27 + 4 * ButtonNum] = 0;
					BProfileData[28 + 4 * ButtonNum] = 0;
					break;
				case 5:
					BProfileData[14 + 1 * ButtonNum] = 13;
					BProfileData[25 + 4 * ButtonNum] = 0;
					BProfileData[26 + 4 * ButtonNum] = 0;
					BProfileData[27 + 4 * ButtonNum] = 0;
					BProfileData[28 + 4 * ButtonNum] = 0;
					break;
				case 6:
					BProfileData[14 + 1 * ButtonNum] = 11;
					BProfileData[25 + 4 * ButtonNum] = 0;
					BProfileData[26 + 4 * ButtonNum] = 0;
					BProfileData[27 + 4 * ButtonNum] = 0;
					BProfileData[28 + 4 * ButtonNum] = 0;
					break;
				case 7:
					BProfileData[14 + 1 * ButtonNum] = 0;
					BProfileData[25 + 4 * ButtonNum] = 0;
					BProfileData[26 + 4 * ButtonNum] = 0;
					BProfileData[27 + 4 * ButtonNum] = 0;
					BProfileData[28 + 4 * ButtonNum] = 0;
					break;
				case 8:
					BProfileData[14 + 1 * ButtonNum] = 0;
					BProfileData[25 + 4 * ButtonNum] = 1;
					BProfileData[26 + 4 * ButtonNum] = 0;
					BProfileData[27 + 4 * ButtonNum] = 0;
					BProfileData[28 + 4 * ButtonNum] = 0;
					break;
				}
				SingleKey.Visibility = Visibility.Hidden;
				Macro.Visibility = Visibility.Hidden;
				Launch.Visibility = Visibility.Hidden;
				SenGrid.Visibility = Visibility.Hidden;
				ApplyB.IsEnabled = true;
				OKB.IsEnabled = true;
				break;
			case 1:
				ListMacro();
				BProfileData[14 + 1 * ButtonNum] = 6;
				BProfileData[25 + 4 * ButtonNum] = 0;
				BProfileData[26 + 4 * ButtonNum] = 0;
				BProfileData[27 + 4 * ButtonNum] = 0;
				BProfileData[28 + 4 * ButtonNum] = 0;
				SingleKey.Visibility = Visibility.Hidden;
				Macro.Visibility = Visibility.Visible;
				Launch.Visibility = Visibility.Hidden;
				SenGrid.Visibility = Visibility.Hidden;
				ApplyB.IsEnabled = true;
				OKB.IsEnabled = true;
				break;
			case 2:
				if (!MRB.IsChecked.Value && !KRB.IsChecked.Value)
				{
					MRB.IsChecked = true;
				}
				SingleKey.Visibility = Visibility.Visible;
				Macro.Visibility = Visibility.Hidden;
				Launch.Visibility = Visibility.Hidden;
				SenGrid.Visibility = Visibility.Hidden;
				break;
			case 3:
				SingleKey.Visibility = Visibility.Hidden;
				Macro.Visibility = Visibility.Hidden;
				Launch.Visibility = Visibility.Hidden;
				switch (BProfileData[14 + 1 * ButtonNum])
				{
				case 9:
					SenFunction.SelectedIndex = 1;
					break;
				case 10:
					SenFunction.SelectedIndex = 2;
					break;
				case 11:
					SenFunction.SelectedIndex = 4;
					break;
				case 16:
					SenFunction.SelectedIndex = 0;
					break;
				case 21:
					SenFunction.SelectedIndex = 3;
					break;
				default:
					SenFunction.SelectedIndex = 0;
					break;
				}
				SenGrid.Visibility = Visibility.Visible;
				ApplyB.IsEnabled = true;
				OKB.IsEnabled = true;
				break;
			case 4:
				BProfileData[14 + 1 * ButtonNum] = 15;
				BProfileData[25 + 4 * ButtonNum] = 0;
				BProfileData[26 + 4 * ButtonNum] = 0;
				BProfileData[27 + 4 * ButtonNum] = 0;
				BProfileData[28 + 4 * ButtonNum] = 0;
				SingleKey.Visibility = Visibility.Hidden;
				Macro.Visibility = Visibility.Hidden;
				Launch.Visibility = Visibility.Visible;
				SenGrid.Visibility = Visibility.Hidden;
				ApplyB.IsEnabled = true;
				OKB.IsEnabled = true;
				break;
			case 5:
				BProfileData[14 + 1 * ButtonNum] = 13;
				BProfileData[25 + 4 * ButtonNum] = 0;
				BProfileData[26 + 4 * ButtonNum] = 0;
				BProfileData[27 + 4 * ButtonNum] = 0;
				BProfileData[28 + 4 * ButtonNum] = 0;
				SingleKey.Visibility = Visibility.Hidden;
				Macro.Visibility = Visibility.Hidden;
				Launch.Visibility = Visibility.Hidden;
				SenGrid.Visibility = Visibility.Hidden;
				ApplyB.IsEnabled = true;
				OKB.IsEnabled = true;
				break;
			case 6:
				BProfileData[14 + 1 * ButtonNum] = 255;
				BProfileData[25 + 4 * ButtonNum] = 0;
				BProfileData[26 + 4 * ButtonNum] = 0;
				BProfileData[27 + 4 * ButtonNum] = 0;
				BProfileData[28 + 4 * ButtonNum] = 0;
				SingleKey.Visibility = Visibility.Hidden;
				Macro.Visibility = Visibility.Hidden;
				Launch.Visibility = Visibility.Hidden;
				SenGrid.Visibility = Visibility.Hidden;
				ApplyB.IsEnabled = true;
				OKB.IsEnabled = true;
				break;
			}
		}

		private void MRB_Checked(object sender, RoutedEventArgs e)
		{
			if (MRB.IsChecked.Value)
			{
				SingleKeyFunction.IsEnabled = true;
				CL1.IsEnabled = false;
				AL1.IsEnabled = false;
				if (SingleKeyFunction.SelectedIndex == -1)
				{
					ApplyB.IsEnabled = false;
					OKB.IsEnabled = false;
				}
				else
				{
					ApplyB.IsEnabled = true;
					OKB.IsEnabled = true;
				}
			}
			else if (KRB.IsChecked.Value)
			{
				SingleKeyFunction.IsEnabled = false;
				CL1.IsEnabled = true;
				AL1.IsEnabled = true;
				if (AL1.Content.ToString() != "")
				{
					ApplyB.IsEnabled = false;
					OKB.IsEnabled = false;
				}
				else
				{
					ApplyB.IsEnabled = true;
					OKB.IsEnabled = true;
				}
			}
		}

		private void SingleKeyFunction_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (((ComboBox)sender).SelectedIndex > -1)
			{
				ComboBoxItem comboBoxItem = (ComboBoxItem)((ComboBox)sender).Items[((ComboBox)sender).SelectedIndex];
				if (comboBoxItem.Content.ToString() == MainPage.Language.Text001)
				{
					BProfileData[14 + 1 * ButtonNum] = 1;
					BProfileData[25 + 4 * ButtonNum] = 1;
					BProfileData[26 + 4 * ButtonNum] = 0;
					BProfileData[27 + 4 * ButtonNum] = 0;
					BProfileData[28 + 4 * ButtonNum] = 0;
				}
				else if (comboBoxItem.Content.ToString() == MainPage.Language.Text002)
				{
					BProfileData[14 + 1 * ButtonNum] = 1;
					BProfileData[25 + 4 * ButtonNum] = 2;
					BProfileData[26 + 4 * ButtonNum] = 0;
					BProfileData[27 + 4 * ButtonNum] = 0;
					BProfileData[28 + 4 * ButtonNum] = 0;
				}
				else if (comboBoxItem.Content.ToString() == MainPage.Language.Text003)
				{
					BProfileData[14 + 1 * ButtonNum] = 1;
					BProfileData[25 + 4 * ButtonNum] = 4;
					BProfileData[26 + 4 * ButtonNum] = 0;
					BProfileData[27 + 4 * ButtonNum] = 0;
					BProfileData[28 + 4 * ButtonNum] = 0;
				}
				else if (comboBoxItem.Content.ToString() != MainPage.Language.Text004)
				{
					if (comboBoxItem.Content.ToString() == MainPage.Language.Text005)
					{
						BProfileData[14 + 1 * ButtonNum] = 1;
						BProfileData[25 + 4 * ButtonNum] = 8;
						BProfileData[26 + 4 * ButtonNum] = 0;
						BProfileData[27 + 4 * ButtonNum] = 0;
						BProfileData[28 + 4 * ButtonNum] = 0;
					}
					else if (comboBoxItem.Content.ToString() == MainPage.Language.Text006)
					{
						BProfileData[14 + 1 * ButtonNum] = 1;
						BProfileData[25 + 4 * ButtonNum] = 16;
						BProfileData[26 + 4 * ButtonNum] = 0;
						BProfileData[27 + 4 * ButtonNum] = 0;
						BProfileData[28 + 4 * ButtonNum] = 0;
					}
					else if (comboBoxItem.Content.ToString() == MainPage.Language.Text007)
					{
						BProfileData[14 + 1 * ButtonNum] = 0;
						BProfileData[25 + 4 * ButtonNum] = 0;
						BProfileData[26 + 4 * ButtonNum] = 0;
						BProfileData[27 + 4 * ButtonNum] = 0;
						BProfileData[28 + 4 * ButtonNum] = 0;
					}
					else if (comboBoxItem.Content.ToString() == MainPage.Language.Text008)
					{
						BProfileData[14 + 1 * ButtonNum] = 0;
						BProfileData[25 + 4 * ButtonNum] = 1;
						BProfileData[26 + 4 * ButtonNum] = 0;
						BProfileData[27 + 4 * ButtonNum] = 0;
						BProfileData[28 + 4 * ButtonNum] = 0;
					}
					else if (comboBoxItem.Content.ToString() == MainPage.Language.Text009)
					{
						BProfileData[14 + 1 * ButtonNum] = 3;
						BProfileData[25 + 4 * ButtonNum] = 234;
						BProfileData[26 + 4 * ButtonNum] = 0;
						BProfileData[27 + 4 * ButtonNum] = 0;
						BProfileData[28 + 4 * ButtonNum] = 0;
					}
					else if (comboBoxItem.Content.ToString() == MainPage.Language.Text010)
					{
						BProfileData[14 + 1 * ButtonNum] = 3;
						BProfileData[25 + 4 * ButtonNum] = 233;
						BProfileData[26 + 4 * ButtonNum] = 0;
						BProfileData[27 + 4 * ButtonNum] = 0;
						BProfileData[28 + 4 * ButtonNum] = 0;
					}
					else if (comboBoxItem.Content.ToString() == MainPage.Language.Text011)
					{
						if (BProfileData[25 + 4 * ButtonNum] == BProfileData[26 + 4 * ButtonNum])
						{
							Level.Visibility = Visibility.Hidden;
							SenSlider.Visibility = Visibility.Visible;
							ENXY.Visibility = Visibility.Visible;
							LinkB2.Visibility = Visibility.Visible;
							SenSliderGrid.Visibility = Visibility.Visible;
							XY.Visibility = Visibility.Visible;
							try
							{
								SenSlider.Value = MainPage.Functions.A95PathSliderValue(BProfileData[25 + 4 * ButtonNum]);
							}
							catch (SystemException)
							{
								BProfileData[25 + 4 * ButtonNum] = 1;
								BProfileData[26 + 4 * ButtonNum] = 1;
							}
							MainPage.LabelSet.BackGround(LinkB2, new Uri("pack://application:,,,/Resources/VENTUSX/LinkOFF.png", UriKind.Absolute), Color1);
						}
						else
						{
							Level.Visibility = Visibility.Hidden;
							SenSlider.Visibility = Visibility.Hidden;
							ENXY.Visibility = Visibility.Visible;
							LinkB2.Visibility = Visibility.Visible;
							SenSliderGrid.Visibility = Visibility.Visible;
							XY.Visibility = Visibility.Hidden;
							try
							{
								SenSliderX.Value = MainPage.Functions.A95PathSliderValue(BProfileData[25 + 4 * ButtonNum]);
								SenSliderY.Value = MainPage.Functions.A95PathSliderValue(BProfileData[26 + 4 * ButtonNum]);
							}
							catch (SystemException)
							{
								BProfileData[25 + 4 * ButtonNum] = 1;
								BProfileData[26 + 4 * ButtonNum] = 1;
							}
							MainPage.LabelSet.BackGround(LinkB2, new Uri("pack://application:,,,/Resources/VENTUSX/LinkON.png", UriKind.Absolute), Color1);
						}
						BProfileData[14 + 1 * ButtonNum] = 16;
					}
					else if (comboBoxItem.Content.ToString() == MainPage.Language.Text012)
					{
						Level.Visibility = Visibility.Visible;
						SenSlider.Visibility = Visibility.Hidden;
						ENXY.Visibility = Visibility.Hidden;
						LinkB2.Visibility = Visibility.Hidden;
						SenSliderGrid.Visibility = Visibility.Hidden;
						XY.Visibility = Visibility.Hidden;
						BProfileData[14 + 1 * ButtonNum] = 9;
						BProfileData[25 + 4 * ButtonNum] = 0;
						BProfileData[26 + 4 * ButtonNum] = 0;
						BProfileData[27 + 4 * ButtonNum] = 0;
						BProfileData[28 + 4 * ButtonNum] = 0;
					}
					else if (comboBoxItem.Content.ToString() == MainPage.Language.Text013)
					{
						Level.Visibility = Visibility.Visible;
						SenSlider.Visibility = Visibility.Hidden;
						ENXY.Visibility = Visibility.Hidden;
						LinkB2.Visibility = Visibility.Hidden;
						SenSliderGrid.Visibility = Visibility.Hidden;
						XY.Visibility = Visibility.Hidden;
						BProfileData[14 + 1 * ButtonNum] = 10;
						BProfileData[25 + 4 * ButtonNum] = 0;
						BProfileData[26 + 4 * ButtonNum] = 0;
						BProfileData[27 + 4 * ButtonNum] = 0;
						BProfileData[28 + 4 * ButtonNum] = 0;
					}
					else if (comboBoxItem.Content.ToString() == MainPage.Language.Text014)
					{
						Level.Visibility = Visibility.Hidden;
						SenSlider.Visibility = Visibility.Hidden;
						ENXY.Visibility = Visibility.Hidden;
						LinkB2.Visibility = Visibility.Hidden;
						SenSliderGrid.Visibility = Visibility.Hidden;
						XY.Visibility = Visibility.Hidden;
						BProfileData[14 + 1 * ButtonNum] = 21;
						BProfileData[25 + 4 * ButtonNum] = 1;
						BProfileData[26 + 4 * ButtonNum] = 0;
						BProfileData[27 + 4 * ButtonNum] = 0;
						BProfileData[28 + 4 * ButtonNum] = 0;
					}
					else if (comboBoxItem.Content.ToString() == MainPage.Language.Text015)
					{
						Level.Visibility = Visibility.Visible;
						SenSlider.Visibility = Visibility.Hidden;
						ENXY.Visibility = Visibility.Hidden;
						LinkB2.Visibility = Visibility.Hidden;
						SenSliderGrid.Visibility = Visibility.Hidden;
						XY.Visibility = Visibility.Hidden;
						BProfileData[14 + 1 * ButtonNum] = 11;
						BProfileData[25 + 4 * ButtonNum] = 0;
						BProfileData[26 + 4 * ButtonNum] = 0;
						BProfileData[27 + 4 * ButtonNum] = 0;
						BProfileData[28 + 4 * ButtonNum] = 0;
					}
					else if (comboBoxItem.Content.ToString() == MainPage.Language.Text215)
					{
						BProfileData[14 + 1 * ButtonNum] = 3;
						BProfileData[25 + 4 * ButtonNum] = 35;
						BProfileData[26 + 4 * ButtonNum] = 2;
						BProfileData[27 + 4 * ButtonNum] = 0;
						BProfileData[28 + 4 * ButtonNum] = 0;
					}
					else if (comboBoxItem.Content.ToString() == MainPage.Language.Text216)
					{
						BProfileData[14 + 1 * ButtonNum] = 3;
						BProfileData[25 + 4 * ButtonNum] = 131;
						BProfileData[26 + 4 * ButtonNum] = 1;
						BProfileData[27 + 4 * ButtonNum] = 0;
						BProfileData[28 + 4 * ButtonNum] = 0;
					}
					else if (comboBoxItem.Content.ToString() == MainPage.Language.Text217)
					{
						BProfileData[14 + 1 * ButtonNum] = 3;
						BProfileData[25 + 4 * ButtonNum] = 205;
						BProfileData[26 + 4 * ButtonNum] = 0;
						BProfileData[27 + 4 * ButtonNum] = 0;
						BProfileData[28 + 4 * ButtonNum] = 0;
					}
					else if (comboBoxItem.Content.ToString() == MainPage.Language.Text218)
					{
						BProfileData[14 + 1 * ButtonNum] = 3;
						BProfileData[25 + 4 * ButtonNum] = 181;
						BProfileData[26 + 4 * ButtonNum] = 0;
						BProfileData[27 + 4 * ButtonNum] = 0;
						BProfileData[28 + 4 * ButtonNum] = 0;
					}
					else if (comboBoxItem.Content.ToString() == MainPage.Language.Text219)
					{
						BProfileData[14 + 1 * ButtonNum] = 3;
						BProfileData[25 + 4 * ButtonNum] = 182;
						BProfileData[26 + 4 * ButtonNum] = 0;
						BProfileData[27 + 4 * ButtonNum] = 0;
						BProfileData[28 + 4 * ButtonNum] = 0;
					}
					else if (comboBoxItem.Content.ToString() == MainPage.Language.Text220)
					{
						BProfileData[14 + 1 * ButtonNum] = 2;
						BProfileData[25 + 4 * ButtonNum] = 0;
						BProfileData[26 + 4 * ButtonNum] = 79;
						BProfileData[27 + 4 * ButtonNum] = 0;
						BProfileData[28 + 4 * ButtonNum] = 0;
					}
					else if (comboBoxItem.Content.ToString() == MainPage.Language.Text221)
					{
						BProfileData[14 + 1 * ButtonNum] = 2;
						BProfileData[25 + 4 * ButtonNum] = 0;
						BProfileData[26 + 4 * ButtonNum] = 80;
						BProfileData[27 + 4 * ButtonNum] = 0;
						BProfileData[28 + 4 * ButtonNum] = 0;
					}
					else if (comboBoxItem.Content.ToString() == MainPage.Language.Text222)
					{
						BProfileData[14 + 1 * ButtonNum] = 2;
						BProfileData[25 + 4 * ButtonNum] = 0;
						BProfileData[26 + 4 * ButtonNum] = 81;
						BProfileData[27 + 4 * ButtonNum] = 0;
						BProfileData[28 + 4 * ButtonNum] = 0;
					}
					else if (comboBoxItem.Content.ToString() == MainPage.Language.Text223)
					{
						BProfileData[14 + 1 * ButtonNum] = 2;
						BProfileData[25 + 4 * ButtonNum] = 0;
						BProfileData[26 + 4 * ButtonNum] = 82;
						BProfileData[27 + 4 * ButtonNum] = 0;
						BProfileData[28 + 4 * ButtonNum] = 0;
					}
					else if (comboBoxItem.Content.ToString() == MainPage.Language.Text224)
					{
						BProfileData[14 + 1 * ButtonNum] = 2;
						BProfileData[25 + 4 * ButtonNum] = 4;
						BProfileData[26 + 4 * ButtonNum] = 74;
						BProfileData[27 + 4 * ButtonNum] = 0;
						BProfileData[28 + 4 * ButtonNum] = 0;
					}
					else if (comboBoxItem.Content.ToString() == MainPage.Language.Text225)
					{
						BProfileData[14 + 1 * ButtonNum] = 2;
						BProfileData[25 + 4 * ButtonNum] = 0;
						BProfileData[26 + 4 * ButtonNum] = 62;
						BProfileData[27 + 4 * ButtonNum] = 0;
						BProfileData[28 + 4 * ButtonNum] = 0;
					}
				}
			}
			ApplyB.IsEnabled = true;
			OKB.IsEnabled = true;
		}

		private void Level_Copy_MouseDown(object sender, MouseButtonEventArgs e)
		{
			e.Handled = true;
		}

		private void Level_Copy_MouseEnter(object sender, MouseEventArgs e)
		{
			MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyAssLaunchON.png", UriKind.Absolute), Color1);
		}

		private void Level_Copy_MouseLeave(object sender, MouseEventArgs e)
		{
			MainPage.LabelSet.BackGround((Label)sender, new Uri("pack://application:,,,/Resources/VENTUSX/KeyAssLaunchOFF.png", UriKind.Absolute), Color1);
		}

		private void Level_Copy_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			string[] array = MainPage.WinFormControls.SelectLinkFile(MacroFile: false);
			RegistryKey registryKey = Registry.CurrentUser;
			registryKey = registryKey.OpenSubKey("Software", writable: true);
			registryKey = registryKey.CreateSubKey("PridaRia");
			registryKey = Registry.CurrentUser;
			registryKey = registryKey.OpenSubKey("Software", writable: true);
			registryKey = registryKey.OpenSubKey("PridaRia", writable: true);
			registryKey = registryKey.CreateSubKey("GAMING MOUSE");
			registryKey = Registry.CurrentUser;
			registryKey = registryKey.OpenSubKey("Software", writable: true);
			registryKey = registryKey.OpenSubKey("PridaRia", writable: true);
			registryKey = registryKey.OpenSubKey("GAMING MOUSE", writable: true);
			registryKey = registryKey.CreateSubKey("VENTUS");
			registryKey = Registry.CurrentUser;
			registryKey = registryKey.OpenSubKey("Software", writable: true);
			registryKey = registryKey.OpenSubKey("PridaRia", writable: true);
			registryKey = registryKey.OpenSubKey("GAMING MOUSE", writable: true);
			registryKey = registryKey.OpenSubKey("VENTUS", writable: true);
			registryKey.SetValue(string.Concat("Profile", MainPage.Define.NowProfile, "Button", ButtonNum, "App"), array[0]);
			registryKey.SetValue(string.Concat("Profile", MainPage.Define.NowProfile, "Button", ButtonNum, "AppName"), array[1]);
			ApplyB.IsEnabled = true;
			OKB.IsEnabled = true;
		}

		private void Level_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			LevelSet = new FBLACKV2.LevelSetting(BProfileRawData);
			LevelSet.ShowDialog();
			MainPage.Functions.RegRawInput2(new WindowInteropHelper(this).Handle);
			if (LevelSet.DialogResult.Value)
			{
				for (int i = 0; i < BProfileData.Length; i++)
				{
					BProfileRawData[i] = EEPROM.EEPROMAddress.ProfileData[i];
					BProfileData[i] = EEPROM.EEPROMAddress.ProfileData[i];
				}
			}
			initData(BProfileData);
			ApplyB.IsEnabled = true;
			OKB.IsEnabled = true;
		}

		private void MRepeat_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			ApplyB.IsEnabled = true;
			OKB.IsEnabled = true;
			switch (MRepeat.SelectedIndex)
			{
			case 0:
				MacroData[0] = 5;
				MacroData[1] = 0;
				break;
			case 1:
				if (base.IsActive)
				{
					MacroWindow = new FVENTUSX.MacroCount();
					MacroWindow.ShowDialog();
					if (MacroWindow.DialogResult.Value)
					{
						MacroData[1] = (byte)(MainPage.Define.RepeatCount - 1);
						MacroData[0] = 12;
					}
					else
					{
						MRepeat.SelectedIndex = 0;
					}
				}
				break;
			case 2:
				MacroData[1] = 0;
				MacroData[0] = 7;
				break;
			case 3:
				MacroData[0] = 4;
				MacroData[1] = 0;
				break;
			case -1:
				ApplyB.IsEnabled = false;
				OKB.IsEnabled = false;
				break;
			}
		}

		private void MAssign_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (MAssign.SelectedIndex > -1)
			{
				MacroData = File.ReadAllBytes(MacroFolder + ((ComboBoxItem)MAssign.Items[MAssign.SelectedIndex]).ToolTip + ".mac");
				MRepeat.IsEnabled = true;
				MRepeat.SelectedIndex = -1;
			}
		}
	}
}
