/*
 * Holds the application's settings in fields, loads them from an XML file whose element names are
 * Japanese, saves them back, and offers helpers that build disc names, ignored-extension lists and
 * file-size text from those settings. The constructor that takes a path fills in defaults and
 * builds the built-in default tab, and writes those defaults out when the file is missing; it does
 * not read the file, which Load does. Read walks the element tree with nested switches and
 * converts text through ToBool, ToInt, ToFloat, ToPoint and ToColor. Write emits the same
 * structure element by element, so the two must change together to keep a round trip. The default
 * tab lives in its own field and joins the tab list only while Write runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Text.RegularExpressions;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace D_Manager {

	/// <summary>
	/// 設定値クラス
	/// </summary>
	public class SettingData
	{

		#region フィールド
		/// <summary>XmlDocumentクラスのインスタンス</summary>
		private XmlDocument xmlDoc;

		/// <summary>DBに取り込むフォルダ一覧</summary>
		private ArrayList readFolder;

		/// <summary>フィルタ - フォルダ</summary>
		private bool filterOfFileRead_Folder;

		/// <summary>フィルタ - システムファイル</summary>
		private bool filterOfFileRead_SystemFile;

		/// <summary>フィルタ - 隠しファイル</summary>
		private bool filterOfFileRead_HiddenFile;

		/// <summary>フィルタ - 拡張子</summary>
		private bool filterOfFileRead_FileExtension;

		/// <summary>フィルタ - 無視する拡張子</summary>
		private ArrayList filterOfFileRead_FileExtensionList;

		/// <summary>DBファイルのパス</summary>
		private string databaseFilePath;

		/// <summary>サブディレクトリを読み取る</summary>
		private bool readSubDirectory;

		/// <summary>読み取るサブディレクトリの深さ</summary>
		private int readSubDirectoryLevel;

		/// <summary>デフォルトのディスク名</summary>
		private string defaultDiscName;

		/// <summary>メインフォームの表示位置</summary>
		private Point mainForm_Location;

		/// <summary>メインフォームのサイズ</summary>
		private Size mainForm_Size;

		/// <summary>タブページの設定</summary>
		private TabPageSettings tpSettings;

		/// <summary>デフォルトのtpData</summary>
		private tpData defaultTabPageData;

		/// <summary>タブページのフォント</summary>
		private Font tabFont = new Font("ＭＳ Ｐゴシック", 9, FontStyle.Regular);

		/// <summary>タブページのフォントの色</summary>
		private Color tabFontColor = Color.Black;

		/// <summary>XMLファイルのパス</summary>
		private string xmlFilePath;

		/// <summary>サイズを単位で表示するか</summary>
		private bool putOnSizeUnits;

		/// <summary>使用禁止文字の列</summary>
		private string[] prohibitCharacter = new string[] { ",", "\\", ">",
															"<", ";", "\"",
															"=", "'" };
		#endregion

		#region プロパティ
		/// <summary>
		/// タブページのフォントを取得または設定
		/// </summary>
		public Font TabFont
		{
			get { return this.tabFont; }
			set { this.tabFont = value; }
		}

		/// <summary>
		/// タブページのフォントの色を取得または設定
		/// </summary>
		public Color TabFontColor
		{
			get { return this.tabFontColor; }
			set { this.tabFontColor = value; }
		}

		/// <summary>
		/// 使用禁止文字を取得または設定
		/// </summary>
		public string[] ProhibitCharacter
		{
			// Returns the array itself, so a caller that changes its elements changes what
			// CheckProhibitCharacter rejects.
			get { return this.prohibitCharacter; }
			set { this.prohibitCharacter = value; }
		}

		/// <summary>
		/// XMLファイルのパスを取得または設定
		/// </summary>
		public string XmlFilePath
		{
			get { return this.xmlFilePath; }
			set { this.xmlFilePath = value; }
		}

		/// <summary>
		/// サイズを単位で表示するかを取得または設定
		/// </summary>
		public bool PutOnSizeUnits
		{
			get { return this.putOnSizeUnits; }
			set { this.putOnSizeUnits = value; }
		}

		/// <summary>
		/// XmlDocumentクラスのインスタンスを取得または設定
		/// </summary>
		public XmlDocument XmlDocument
		{
			// Read loads the file into this document before walking its nodes; Write and Save only
			// check it for null and never serialise from it.
			get { return this.xmlDoc; }
			set { this.xmlDoc = value; }
		}

		/// <summary>
		/// DBに取り込むフォルダ一覧を取得または設定
		/// </summary>
		public ArrayList ReadFolder
		{
			// Returns the live list that Read appends to and Write enumerates; it is null after
			// the parameterless constructor.
			get { return this.readFolder; }
			set { this.readFolder = value; }
		}

		/// <summary>
		/// フィルタ - フォルダを取得または設定
		/// </summary>
		public bool FilterOfFileRead_Folder
		{
			get { return this.filterOfFileRead_Folder; }
			set { this.filterOfFileRead_Folder = value; }
		}

		/// <summary>
		/// フィルタ - システムファイルを取得または設定
		/// </summary>
		public bool FilterOfFileRead_SystemFile
		{
			get { return this.filterOfFileRead_SystemFile; }
			set { this.filterOfFileRead_SystemFile = value; }
		}

		/// <summary>
		/// フィルタ - 隠しファイルを取得または設定
		/// </summary>
		public bool FilterOfFileRead_HiddenFile
		{
			get { return this.filterOfFileRead_HiddenFile; }
			set { this.filterOfFileRead_HiddenFile = value; }
		}

		/// <summary>
		/// フィルタ - 拡張子を取得または設定
		/// </summary>
		public bool FilterOfFileRead_FileExtension
		{
			get { return this.filterOfFileRead_FileExtension; }
			set { this.filterOfFileRead_FileExtension = value; }
		}

		/// <summary>
		/// フィルタ - 無視する拡張子を取得または設定
		/// </summary>
		public ArrayList FilterOfFileRead_FileExtensionList
		{
			// Entries must be strings, because Write and GetIgnoreFileExtensions cast each one to
			// string while enumerating.
			get { return this.filterOfFileRead_FileExtensionList; }
			set { this.filterOfFileRead_FileExtensionList = value; }
		}

		/// <summary>
		/// データベースファイルのパスを取得または設定
		/// </summary>
		public string DatabaseFilePath
		{
			get { return this.databaseFilePath; }
			set { this.databaseFilePath = value; }
		}

		/// <summary>
		/// サブディレクトリを読み取るかを取得または設定
		/// </summary>
		public bool ReadSubDirectory
		{
			get { return this.readSubDirectory; }
			set { this.readSubDirectory = value; }
		}

		/// <summary>
		/// 読み取るサブディレクトリの深さを取得または設定
		/// </summary>
		public int ReadSubDirectoryLevel
		{
			// Read stores -1 here when the element text is not an integer, because that is what
			// ToInt returns.
			get { return this.readSubDirectoryLevel; }
			set { this.readSubDirectoryLevel = value; }
		}

		/// <summary>
		/// デフォルトのディスク名を取得または設定
		/// </summary>
		public string DefaultDiscName
		{
			// GetDiscName uses this value as a template, replacing each bracketed name with a
			// column value.
			get { return this.defaultDiscName; }
			set
			{
				this.defaultDiscName = value;
			}
		}

		/// <summary>
		/// タブページの設定を取得または設定
		/// </summary>
		public TabPageSettings TabPageSettings
		{
			// Holds only the non-default tabs; DefaultTabPageData is kept apart and sits at index
			// 0 only while Write runs.
			get { return this.tpSettings; }
			set { this.tpSettings = value; }
		}

		/// <summary>
		/// デフォルトのタブページを取得または設定
		/// </summary>
		public tpData DefaultTabPageData
		{
			get { return this.defaultTabPageData; }
			set { this.defaultTabPageData = value; }
		}

		/// <summary>
		/// メインフォームの表示位置を取得または設定
		/// </summary>
		public Point MainForm_Location
		{
			get { return this.mainForm_Location; }
			set { this.mainForm_Location = value; }
		}

		/// <summary>
		/// メインフォームのサイズを取得または設定
		/// </summary>
		public Size MainForm_Size
		{
			// Read fills this from a comma-separated pair through ToPoint, so a missing or
			// malformed value gives a 0 by 0 size.
			get { return this.mainForm_Size; }
			set { this.mainForm_Size = value; }
		}
		#endregion

		#region 文字列の変換メソッド
		/// <summary>
		/// 文字列を Boolen 値に変換
		/// </summary>
		/// <param name="text">文字列</param>
		/// <returns>Boolen値</returns>
		private bool ToBool(string text)
		{
			// Null and any text other than "1", "0", or a case-insensitive true or false,
			// including empty text, give false.
			if (text == null)
			{
				return false;
			}

			// Write stores booleans through XmlWriter.WriteValue, which emits lowercase true and
			// false; the 1 and 0 forms are also accepted.
			if (text.Equals("1")) return true;
			if (text.Equals("0")) return false;
			if (text.Equals("true",
				StringComparison.CurrentCultureIgnoreCase)) return true;
			if (text.Equals("false",
				StringComparison.CurrentCultureIgnoreCase)) return false;

			return false;
		}

		/// <summary>
		/// 文字列を int 値に変換
		/// </summary>
		/// <param name="text">文字列</param>
		/// <returns>int値</returns>
		private int ToInt(string text)
		{
			int i;

			// Null, empty, decimal or out-of-range text fails TryParse and yields -1, which cannot
			// be told apart from a stored -1.
			if (int.TryParse(text, out i))
			{
				return i;
			}
			else
			{
				return (-1);
			}
		}

		/// <summary>
		/// 文字列を float 値に変換
		/// </summary>
		/// <param name="text">文字列</param>
		/// <returns>float値</returns>
		private float ToFloat(string text)
		{
			float f;

			// Parses with the current culture's number format and yields -1 when the text is not a
			// number.
			if (float.TryParse(text, out f))
			{
				return f;
			}
			else
			{
				return (-1);
			}
		}

		/// <summary>
		/// 文字列を Point 値に変換
		/// </summary>
		/// <param name="text">文字列 123,234</param>
		/// <returns>Point</returns>
		private Point ToPoint(string text)
		{
			if (text == null)
			{
				return Point.Empty;
			}

			// Example: "120, 45" splits into "120" and " 45", and after trimming gives (120, 45).
			// Parts after the second are ignored. Fewer than two parts, or any part that does not
			// parse, gives Point.Empty, that is (0, 0).
			string[] split = text.Split(",".ToCharArray());

			if (split.GetLength(0) < 2)
			{
				return Point.Empty;
			}

			int x;
			int y;

			if (int.TryParse(split[0].Trim(), out x) &&
				int.TryParse(split[1].Trim(), out y))
			{
				return new Point(x, y);
			}

			return Point.Empty;
		}

		/// <summary>
		/// 文字列を Color 値に変換
		/// </summary>
		/// <param name="text">整数または文字列</param>
		/// <returns>Color</returns>
		private Color ToColor(string text)
		{
			// Text made only of digits and minus signs is taken as a packed ARGB integer, as
			// written by Write's ToArgb branch; for example -16777216 is 0xFF000000, opaque black.
			string reg = @"^[\-0-9]+$";

			if (Regex.IsMatch(text, reg))
			{
				// Write stores Color.Empty as 0, so 0 is read back as Color.Empty, not as a
				// transparent colour that would hide the text.
				int argb = this.ToInt(text);
				return (argb == 0) ? Color.Empty : Color.FromArgb(argb);
			}

			// Text made only of letters is looked up as a color name, which matches the Name that
			// Write emits for named colors. Text of any other shape, such as one with a space or a
			// # prefix, gives Color.Empty.
			reg = @"^[a-zA-Z]+$";
			if (Regex.IsMatch(text, reg))
			{
				return Color.FromName(text);
			}

			return Color.Empty;
		}
		#endregion
		
		#region 類似の型のメソッド
		/// <summary>
		/// 読み込み
		/// </summary>
		/// <returns>成功するとTrue</returns>
		/// <param name="FilePath">XMLファイルのパス</param>
		private bool Read(string FilePath)
		{
			try
			{
				#region フィールドの初期化
				// Clearing the resolver stops Load from fetching external DTDs or entities that
				// the file refers to.
				xmlDoc.XmlResolver = null;
				xmlDoc.Load(FilePath);
				// The path is recorded only after Load succeeds, because a load exception jumps
				// straight to the catch.
				xmlFilePath = FilePath;

				//フォント
				string FontName = "ＭＳ Ｐゴシック";
				// These three values are shared by every font section below and reset at the start
				// of each one, so one font's size or style does not carry into the next.
				float FontSize = 9;
				FontStyle fs = FontStyle.Regular;
				#endregion

				// Only the first matching root element is read. If the root has another name,
				// xnl[0] is null, the loop throws, and the catch makes Read return false.
				XmlNodeList xnl = this.xmlDoc.
					SelectNodes("/設定");

				// 1つめの<設定>
				foreach (XmlNode xn1 in xnl[0].ChildNodes)
				{
					// Throughout this method, element names that no switch lists are skipped
					// without error, so unknown elements leave the current values as they were.
					switch (xn1.LocalName)
					{
						#region 全般の設定
						case "全般の設定":
							foreach (XmlNode xn in xn1)
							{
								switch (xn.LocalName)
								{
									#region 桁数に応じた単位表示
									case "桁数に応じた単位表示":
										this.putOnSizeUnits = ToBool(xn.InnerText);
										break;
									#endregion
									#region タブのフォント
									case "タブのフォント":
										FontName = "ＭＳ Ｐゴシック";
										FontSize = 9;
										fs = FontStyle.Regular;

										foreach (XmlNode xn2 in xn)
										{
											switch (xn2.LocalName)
											{
												case "名前":
													FontName = xn2.InnerText;
													break;
												case "サイズ":
													FontSize = ToFloat(xn2.InnerText);
													break;
												case "斜体":
													// Style flags are ORed into fs, so italic and bold
													// together give Italic | Bold, and a false flag adds
													// nothing.
													if (ToBool(xn2.InnerText))
													{
														fs |= FontStyle.Italic;
													}
													break;
												case "太字":
													if (ToBool(xn2.InnerText))
													{
														fs |= FontStyle.Bold;
													}
													break;
												case "色":
													// The color goes straight into the field, while the
													// font itself is built only after all the children
													// have been read.
													tabFontColor =
														ToColor(xn2.InnerText);
													break;
											}
										}
										// Missing children keep the values reset above, so an
										// empty font element gives the built-in default face at
										// size 9, regular.
										this.tabFont = new Font(FontName,
											FontSize, fs);
										break;
									#endregion
								}
							}
							break;
						#endregion

						#region 読み込み設定
						case "読み込み設定":
							foreach (XmlNode xn in xn1)
							{
								switch (xn.LocalName)
								{
									#region フォルダから追加のパス
									case "フォルダから追加のパス":
										foreach (XmlNode paths in xn)
										{
											switch (paths.LocalName)
											{
												case "パス":
													// Paths are appended to the existing list; it is not
													// cleared first.
													this.readFolder.Add(paths.InnerText);
													break;
											}
										}
										break;
									#endregion
									#region ファイル取得時のフィルタ
									case "ファイル取得時のフィルタ":
										foreach (XmlNode xn2 in xn)
										{
											switch (xn2.LocalName)
											{
												case "フォルダ":
													this.filterOfFileRead_Folder =
														ToBool(xn2.InnerText);
													break;
												case "システムファイル":
													this.filterOfFileRead_SystemFile =
														ToBool(xn2.InnerText);
													break;
												case "隠しファイル":
													this.filterOfFileRead_HiddenFile
														= ToBool(xn2.InnerText);
													break;
												case "拡張子":
													this.filterOfFileRead_FileExtension
														= ToBool(xn2.InnerText);
													break;
												case "無視する拡張子":
													foreach (XmlNode xn3 in xn2)
													{
														switch (xn3.LocalName)
														{
															case "拡張子":
																// Ignored extensions are likewise appended to the
																// existing list in file order.
																this.filterOfFileRead_FileExtensionList.Add(
																	xn3.InnerText);
																break;
														}
													}
													break;
											}

										}
										break;
									#endregion
									#region データベースファイルのパス
									case "データベースファイルのパス":
										this.databaseFilePath = xn.InnerText;
										break;
									#endregion
									#region サブディレクトリの読込
									case "サブディレクトリの読込":
										this.readSubDirectory =
											ToBool(xn.InnerText);
										break;
									#endregion
									#region サブディレクトリの読込階層
									case "サブディレクトリの読込階層":
										this.readSubDirectoryLevel =
											ToInt(xn.InnerText);
										break;
									#endregion
									#region デフォルトのディスク名
									case "デフォルトのディスク名":
										this.defaultDiscName = xn.InnerText;
										break;
										#endregion
								}
							}
							break;
						#endregion
						#region コントロール設定

						#region タブ設定のコントロール
						case "コントロール設定":
							foreach (XmlNode xn in xn1)
							{
								switch (xn.LocalName)
								{
									#region メインフォーム
									case "メインフォーム":
										Point temp;

										foreach (XmlNode xn2 in xn)
										{
											switch (xn2.LocalName)
											{
												case "表示位置":
													mainForm_Location = ToPoint(xn2.InnerText);
													break;
												case "サイズ":
													// The size is stored as a comma-separated pair like
													// the location, so it is parsed as a Point whose X
													// and Y become width and height; for example
													// "800,600" gives an 800 by 600 size.
													temp = ToPoint(xn2.InnerText);
													mainForm_Size = new
														Size(temp.X, temp.Y);
													break;
											}
										}
										break;
									#endregion
									#region タブ
									case "タブ設定":
										// This first pass finds the tab's name, because the tpData
										// is constructed with it before the other children are
										// read; if several name elements exist, the last one wins.
										string name = "";
										foreach (XmlNode xn2 in xn)
										{
											if (xn2.LocalName.Equals("名前"))
											{
												name = xn2.InnerText;
											}
										};

										// A tab with no name, or an empty one, is skipped entirely
										// and nothing of it is kept.
										if (name == null || name == "")
										{
											break;
										}

										tpData tp = new tpData(name);

										foreach (XmlNode xn2 in xn)
										{
											switch (xn2.LocalName)
											{
												case "タイプ":
													tp.Type = xn2.InnerText;
													break;
												case "有効":
													tp.Enabled = ToBool(
														xn2.InnerText);
													break;
												case "タブクリック時ディスクリストを表示":
													tp.PutDiscListWhenCategoryTabClick
														= ToBool(xn2.InnerText);
													break;
												#region スプリットコンテナ
												case "スプリットコンテナ":
													foreach (XmlNode xn3 in xn2)
													{
														switch (xn3.LocalName)
														{
															case "コントロール":
																// Each control element builds a fresh scData, which
																// is passed to Set once its name and splitter
																// distance have been read.
																scData sc = new scData();

																foreach (XmlNode scx in xn3)
																{
																	switch (scx.LocalName)
																	{
																		case "名前":
																			sc.Name = scx.InnerText;
																			break;
																		case "区切り位置":
																			sc.SplitterDistance =
																				ToInt(scx.InnerText);
																			break;
																	}
																}

																tp.SplitContainerSettings.Set(sc);

																break;
														}
													}
													break;
												#endregion
												#region ツリービュー
												case "ツリービュー":
													foreach (XmlNode xn3 in xn2)
													{
														switch (xn3.LocalName)
														{
															case "コントロール":
																tvData tv = new tvData();

																foreach (XmlNode xn4 in xn3)
																{
																	switch (xn4.LocalName)
																	{
																		case "名前":
																			tv.Name = xn4.InnerText;
																			break;
																		#region ソート
																		case "ソート":
																			foreach (XmlNode xn_sort in xn4)
																			{
																				switch (xn_sort.LocalName)
																				{
																					case "項目":
																						tv.OrderName = xn_sort.InnerText;
																						break;
																					case "昇降順":
																						tv.OrderSort =
																							ToBool(xn_sort.InnerText);
																						break;
																				}
																			}
																			break;
																		#endregion
																		#region フォント
																		case "フォント":
																			FontName = "ＭＳ Ｐゴシック";
																			FontSize = 9;
																			fs = FontStyle.Regular;

																			foreach (XmlNode xn2_2 in xn4)
																			{
																				switch (xn2_2.LocalName)
																				{
																					case "名前":
																						FontName = xn2_2.InnerText;
																						break;
																					case "サイズ":
																						FontSize =
																							ToFloat(xn2_2.InnerText);
																						break;
																					case "斜体":
																						if (ToBool(xn2_2.InnerText))
																						{
																							fs |= FontStyle.Italic;
																						}
																						break;
																					case "太字":
																						if (ToBool(xn2_2.InnerText))
																						{
																							fs |= FontStyle.Bold;
																						}
																						break;
																					case "色":
																						tv.FontColor =
																							ToColor(xn2_2.InnerText);
																						break;
																				}
																			}
																			tv.Font =
																				new Font(FontName,
																				FontSize,
																				fs);
																			break;
																		#endregion
																		#region 検索ワード
																		case "検索ワード":
																			// Conditions nested in a tree view's search-word
																			// element go into the tab-level SearchWordSettings
																			// through Add and take their search text from a
																			// ファイル名 element. The tab-level section further below
																			// uses 検索文字 and Set instead.
																			SearchWordSettings sws = tp.SearchWordSettings;

																			foreach (XmlNode sws1 in xn4)
																			{
																				switch (sws1.LocalName)
																				{
																					case "区切り文字":
																						sws.OutputNeedle = sws1.InnerText;
																						break;
																					case "条件":
																						swData swd = new swData();

																						foreach (XmlNode swsc in sws1)
																						{
																							switch (swsc.LocalName)
																							{
																								case "カテゴリ":
																									swd.CategoryName = swsc.InnerText;
																									break;
																								case "カラム名":
																									swd.ColumnName = swsc.InnerText;
																									break;
																								case "ファイル名":
																									swd.SearchWord = swsc.InnerText;
																									break;
																							}
																						}

																						tp.SearchWordSettings.Add(swd);
																						break;
																				}
																			}

																			break;
																		#endregion
																	}
																}

																// The tree view data is handed to the tab only after
																// all of its children, including font, sort and
																// search words, have been applied.
																tp.TreeViewSettings.Set(tv);

																break;
														}
													}
													break;
												#endregion
												#region リストビュー
												case "リストビュー":
													foreach (XmlNode xn3 in xn2)
													{
														switch (xn3.LocalName)
														{
															case "コントロール":
																lvData lv = new lvData();

																foreach (XmlNode xn4 in xn3)
																{
																	switch (xn4.LocalName)
																	{
																		case "名前":
																			lv.Name = xn4.InnerText;
																			break;
																		#region ソート
																		case "ソート":
																			foreach (XmlNode xn4_2 in xn4)
																			{
																				switch (xn4_2.LocalName)
																				{
																					case "項目":
																						lv.OrderName = xn4_2.InnerText;
																						break;
																					case "昇降順":
																						lv.OrderSort =
																							ToBool(xn4_2.InnerText);
																						break;
																				}
																			}
																			break;
																		#endregion
																		#region フォント
																		case "フォント":
																			FontName = "ＭＳ Ｐゴシック";
																			FontSize = 9;
																			fs = FontStyle.Regular;

																			foreach (XmlNode xn2_2 in xn4)
																			{
																				switch (xn2_2.LocalName)
																				{
																					case "名前":
																						FontName = xn2_2.InnerText;
																						break;
																					case "サイズ":
																						FontSize =
																							ToFloat(xn2_2.InnerText);
																						break;
																					case "斜体":
																						if (ToBool(xn2_2.InnerText))
																						{
																							fs |= FontStyle.Italic;
																						}
																						break;
																					case "太字":
																						if (ToBool(xn2_2.InnerText))
																						{
																							fs |= FontStyle.Bold;
																						}
																						break;
																					case "色":
																						lv.FontColor =
																							ToColor(xn2_2.InnerText);
																						break;
																				}
																			}
																			lv.Font =
																				new Font(FontName,
																				FontSize,
																				fs);
																			break;
																		#endregion
																		case "グリッドライン":
																			lv.GridLines = this.ToBool(
																				xn4.InnerText);
																			break;
																		case "ツールチップ表示":
																			lv.PutToolTipOfFileInfo = this.ToBool(
																				xn4.InnerText);
																			break;
																		case "行の色変更":
																			lv.ChangeRowColor = this.ToBool(
																				xn4.InnerText);
																			break;
																		#region 背景色
																		// The odd-row and even-row colors may come in either
																		// order; Write emits even before odd.
																		case "背景色":
																			foreach (XmlNode xn4_2 in xn4)
																			{
																				switch (xn4_2.LocalName)
																				{
																					case "奇数行":
																						lv.OddRowColor =
																							ToColor(xn4_2.InnerText);
																						break;
																					case "偶数行":
																						lv.EvenRowColor =
																							ToColor(xn4_2.InnerText);
																						break;
																				}
																			}
																			break;
																		#endregion
																		#region 表示カラム
																		case "表示カラム":
																			foreach (XmlNode xn4_2 in xn4)
																			{
																				switch (xn4_2.LocalName)
																				{
																					case "カラム":
																						// Each column element yields a colData whose name
																						// and width go to Set; a width that is not an
																						// integer becomes -1.
																						colData c = new colData();

																						foreach (XmlNode xn5 in xn4_2)
																						{
																							switch (xn5.LocalName)
																							{
																								case "名前":
																									c.ColumnName = xn5.InnerText;
																									break;
																								case "幅":
																									c.Width = ToInt(
																										xn5.InnerText);
																									break;
																							}
																						}
																						lv.ColumnList.Set(c);
																						break;
																				}
																			}
																			break;
																		#endregion
																	}
																}
																tp.ListViewSettings.Set(lv);
																break;
														}
													}
													break;
												#endregion
												#region 検索ワード
												case "検索ワード":
													foreach (XmlNode xn3 in xn2)
													{
														switch (xn3.LocalName)
														{
															case "自動整列":
																// AutoSort is read from the same section that holds
																// the tab-level conditions.
																tp.SearchWordSettings.AutoSort =
																	ToBool(xn3.InnerText);
																break;
															case "条件":
																swData c = new swData();

																foreach (XmlNode xn4 in xn3)
																{
																	switch (xn4.LocalName)
																	{
																		case "カテゴリ":
																			c.CategoryName = xn4.InnerText;
																			break;
																		case "カラム名":
																			c.ColumnName = xn4.InnerText;
																			break;
																		case "検索文字":
																			c.SearchWord = xn4.InnerText;
																			break;
																	}
																}
																tp.SearchWordSettings.Set(c);
																break;
														}
													}
													break;
												#endregion
											}
										}

										// A tab named デフォルト replaces the default tab built by
										// SetDefaultTabPage instead of joining the list. This is
										// how the copy that Write puts at index 0 is separated out
										// again when read.
										if (tp.Name == "デフォルト")
										{
											this.defaultTabPageData = tp;
										}
										else
										{
											// All other tabs are appended in file order.
											tpSettings.Add(tp);
										}
										break;
										#endregion
								}
							}
							break;
						#endregion
						#endregion
					}
				}
				// Values set before a failure stay set, so a false result can leave some fields
				// already changed from the file.
				return true;
			}
			catch (Exception e)
			{
				// Any failure is shown to the user in a message box and reported as false. This
				// includes a missing file, a malformed document, or font values the Font
				// constructor rejects.
				MessageBox.Show(e.Message, "エラー",
					MessageBoxButtons.OK, MessageBoxIcon.Error);

				return false;
			}
		}

		/// <summary>
		/// 書き込み
		/// </summary>
		/// <returns>成功するとTrue</returns>
		/// <param name="FilePath">XMLファイルのパス</param>
		private bool Write(string FilePath)
		{
			XmlWriter xw = null;
			// Records whether the default tab has been put into the list, so the finally block
			// removes it only after that insertion has happened.
			bool defaultInserted = false;
			try
			{
				#region フィールドの初期化
				// Write never serialises xmlDoc; it only requires the document to exist, and the
				// path-taking constructor creates it.
				if (xmlDoc == null)
				{
					return false;
				}

				// ライター設定をXLM用に
				XmlWriterSettings settings =
					new XmlWriterSettings();
				// Output is UTF-8, with one tab character per nesting level.
				settings.Encoding = Encoding.UTF8;
				settings.Indent = true;
				settings.IndentChars = ("\t");

				// Creating the writer opens the target file. If that throws, xw stays null and the
				// finally block skips Close.
				xw = XmlWriter.Create(FilePath, settings);

				// Every WriteStartElement below is matched by a WriteEndElement in order, so the
				// nesting mirrors the element paths that Read switches on.
				xw.WriteStartElement("設定");
				#endregion

				#region 全般の設定の書き込み
				xw.WriteStartElement("全般の設定");

				xw.WriteStartElement("桁数に応じた単位表示");
				xw.WriteValue(this.putOnSizeUnits);
				xw.WriteEndElement();

				// タブのフォント
				if (this.tabFont == null)
				{
					// Assigns the system default font back to the field, so a null tab font is
					// replaced in memory as well as in the file.
					this.tabFont = SystemFonts.DefaultFont;
				}

				xw.WriteStartElement("タブのフォント");

				xw.WriteStartElement("名前");
				xw.WriteValue(this.tabFont.Name);
				xw.WriteEndElement();

				xw.WriteStartElement("サイズ");
				xw.WriteValue(this.tabFont.Size);
				xw.WriteEndElement();

				xw.WriteStartElement("斜体");
				xw.WriteValue(this.tabFont.Italic);
				xw.WriteEndElement();

				xw.WriteStartElement("太字");
				xw.WriteValue(this.tabFont.Bold);
				xw.WriteEndElement();

				xw.WriteStartElement("色");
				// Named colors are written by name and all others as a signed ARGB integer;
				// ToColor tells the two apart by whether the text is all letters or all digits.
				if (this.TabFontColor.IsNamedColor)
				{
					xw.WriteValue(this.TabFontColor.Name);
				}
				else
				{
					xw.WriteValue(this.TabFontColor.ToArgb());
				}
				xw.WriteEndElement();

				xw.WriteEndElement();

				xw.WriteEndElement();

				#endregion

				#region 読み込み設定の書き込み
				xw.WriteStartElement("読み込み設定");

				// 読み込むフォルダの一覧
				xw.WriteStartElement("フォルダから追加のパス");

				// Each entry is cast to string, so an item of another type throws and the save
				// ends in the catch.
				foreach (string path in this.readFolder)
				{
					xw.WriteStartElement("パス");
					xw.WriteValue(path);
					xw.WriteEndElement();
				}

				xw.WriteEndElement();

				// ファイルフィルター
				xw.WriteStartElement("ファイル取得時のフィルタ");

				xw.WriteStartElement("フォルダ");
				xw.WriteValue(this.filterOfFileRead_Folder);
				xw.WriteEndElement();

				xw.WriteStartElement("システムファイル");
				xw.WriteValue(this.filterOfFileRead_SystemFile);
				xw.WriteEndElement();

				xw.WriteStartElement("隠しファイル");
				xw.WriteValue(this.filterOfFileRead_HiddenFile);
				xw.WriteEndElement();

				xw.WriteStartElement("拡張子");
				xw.WriteValue(this.filterOfFileRead_FileExtension);
				xw.WriteEndElement();

				xw.WriteStartElement("無視する拡張子");
				foreach (string ext in this.filterOfFileRead_FileExtensionList)
				{
					xw.WriteStartElement("拡張子");
					xw.WriteValue(ext);
					xw.WriteEndElement();
				}
				xw.WriteEndElement();

				xw.WriteEndElement();

				// データベースファイルのパス
				xw.WriteStartElement("データベースファイルのパス");
				xw.WriteValue(this.databaseFilePath);
				xw.WriteEndElement();

				// サブディレクトリの読込
				xw.WriteStartElement("サブディレクトリの読込");
				xw.WriteValue(this.readSubDirectory);
				xw.WriteEndElement();

				// サブディレクトリの読込階層
				xw.WriteStartElement("サブディレクトリの読込階層");
				xw.WriteValue(this.readSubDirectoryLevel);
				xw.WriteEndElement();

				// デフォルトのディスク名
				xw.WriteStartElement("デフォルトのディスク名");
				xw.WriteValue(this.defaultDiscName);
				xw.WriteEndElement();

				xw.WriteEndElement();
				#endregion

				#region コントロール設定
				xw.WriteStartElement("コントロール設定");

				// メインフォームの設定
				xw.WriteStartElement("メインフォーム");

				xw.WriteStartElement("表示位置");
				// Written as "X,Y", the form ToPoint parses back; for example a location of (10,
				// 20) becomes "10,20".
				xw.WriteValue(this.mainForm_Location.X +
					"," + this.mainForm_Location.Y);
				xw.WriteEndElement();

				xw.WriteStartElement("サイズ");
				xw.WriteValue(this.mainForm_Size.Width +
					"," + this.mainForm_Size.Height);
				xw.WriteEndElement();

				xw.WriteEndElement();

				// デフォルトのタブページを挿入
				tpSettings.Insert(0, this.defaultTabPageData);
				defaultInserted = true;

				// タブページの設定
				for (int i = 0; i < this.tpSettings.Count; i++)
				{
					tpData tp = this.tpSettings[i];

					xw.WriteStartElement("タブ設定");

					xw.WriteStartElement("名前");
					xw.WriteValue(tp.Name);
					xw.WriteEndElement();

					xw.WriteStartElement("タイプ");
					xw.WriteValue(tp.Type);
					xw.WriteEndElement();

					xw.WriteStartElement("有効");
					xw.WriteValue(tp.Enabled);
					xw.WriteEndElement();

					xw.WriteStartElement("タブクリック時ディスクリストを表示");
					xw.WriteValue(tp.PutDiscListWhenCategoryTabClick);
					xw.WriteEndElement();

					xw.WriteStartElement("スプリットコンテナ");
					// Each entry becomes one control element; an empty collection still produces
					// an empty section element.
					for (int j = 0; j < tp.SplitContainerSettings.Count; j++)
					{
						scData sc = tp.SplitContainerSettings[j];

						xw.WriteStartElement("コントロール");

						xw.WriteStartElement("名前");
						xw.WriteValue(sc.Name);
						xw.WriteEndElement();

						xw.WriteStartElement("区切り位置");
						xw.WriteValue(sc.SplitterDistance);
						xw.WriteEndElement();

						xw.WriteEndElement();
					}

					xw.WriteEndElement();

					xw.WriteStartElement("ツリービュー");
					for (int j = 0; j < tp.TreeViewSettings.Count; j++)
					{
						tvData tv = tp.TreeViewSettings[j];

						// A missing font is replaced in memory by the system default, so its name,
						// size and style can be written.
						if (tv.Font == null)
						{
							tv.Font = SystemFonts.DefaultFont;
						}

						xw.WriteStartElement("コントロール");

						xw.WriteStartElement("名前");
						xw.WriteValue(tv.Name);
						xw.WriteEndElement();

						xw.WriteStartElement("フォント");

						xw.WriteStartElement("名前");
						xw.WriteValue(tv.Font.Name);
						xw.WriteEndElement();

						xw.WriteStartElement("サイズ");
						xw.WriteValue(tv.Font.Size);
						xw.WriteEndElement();

						xw.WriteStartElement("斜体");
						xw.WriteValue(tv.Font.Italic);
						xw.WriteEndElement();

						xw.WriteStartElement("太字");
						xw.WriteValue(tv.Font.Bold);
						xw.WriteEndElement();

						xw.WriteStartElement("色");
						if (tv.FontColor.IsNamedColor)
						{
							xw.WriteValue(tv.FontColor.Name);
						}
						else
						{
							xw.WriteValue(tv.FontColor.ToArgb());
						}
						xw.WriteEndElement();

						xw.WriteEndElement();

						xw.WriteStartElement("ソート");

						xw.WriteStartElement("項目");
						xw.WriteValue(tv.OrderName);
						xw.WriteEndElement();

						xw.WriteStartElement("昇降順");
						xw.WriteValue(tv.OrderSort);
						xw.WriteEndElement();

						xw.WriteEndElement();

						xw.WriteEndElement();
					}

					xw.WriteEndElement();

					xw.WriteStartElement("リストビュー");
					for (int j = 0; j < tp.ListViewSettings.Count; j++)
					{
						lvData lv = tp.ListViewSettings[j];

						if (lv.Font == null)
						{
							lv.Font = SystemFonts.DefaultFont;
						}

						xw.WriteStartElement("コントロール");

						xw.WriteStartElement("名前");
						xw.WriteValue(lv.Name);
						xw.WriteEndElement();

						xw.WriteStartElement("フォント");

						xw.WriteStartElement("名前");
						xw.WriteValue(lv.Font.Name);
						xw.WriteEndElement();

						xw.WriteStartElement("サイズ");
						xw.WriteValue(lv.Font.Size);
						xw.WriteEndElement();

						xw.WriteStartElement("斜体");
						xw.WriteValue(lv.Font.Italic);
						xw.WriteEndElement();

						xw.WriteStartElement("太字");
						xw.WriteValue(lv.Font.Bold);
						xw.WriteEndElement();

						xw.WriteStartElement("色");
						if (lv.FontColor.IsNamedColor)
						{
							xw.WriteValue(lv.FontColor.Name);
						}
						else
						{
							xw.WriteValue(lv.FontColor.ToArgb());
						}
						xw.WriteEndElement();

						xw.WriteEndElement();

						xw.WriteStartElement("グリッドライン");
						xw.WriteValue(lv.GridLines);
						xw.WriteEndElement();

						xw.WriteStartElement("ツールチップ表示");
						xw.WriteValue(lv.PutToolTipOfFileInfo);
						xw.WriteEndElement();

						xw.WriteStartElement("行の色変更");
						xw.WriteValue(lv.ChangeRowColor);
						xw.WriteEndElement();

						xw.WriteStartElement("背景色");

						// The even row is written before the odd row; Read does not depend on this
						// order.
						xw.WriteStartElement("偶数行");
						if (lv.EvenRowColor.IsNamedColor)
						{
							xw.WriteValue(lv.EvenRowColor.Name);
						}
						else
						{
							xw.WriteValue(lv.EvenRowColor.ToArgb());
						}
						xw.WriteEndElement();

						xw.WriteStartElement("奇数行");
						if (lv.OddRowColor.IsNamedColor)
						{
							xw.WriteValue(lv.OddRowColor.Name);
						}
						else
						{
							xw.WriteValue(lv.OddRowColor.ToArgb());
						}
						xw.WriteEndElement();

						xw.WriteEndElement();

						xw.WriteStartElement("ソート");

						xw.WriteStartElement("項目");
						xw.WriteValue(lv.OrderName);
						xw.WriteEndElement();

						xw.WriteStartElement("昇降順");
						xw.WriteValue(lv.OrderSort);
						xw.WriteEndElement();

						xw.WriteEndElement();

						xw.WriteStartElement("表示カラム");
						for (int k = 0; k < lv.ColumnList.Count; k++)
						{
							xw.WriteStartElement("カラム");

							xw.WriteStartElement("名前");
							xw.WriteValue(lv.ColumnList[k].ColumnName);
							xw.WriteEndElement();

							xw.WriteStartElement("幅");
							xw.WriteValue(lv.ColumnList[k].Width);
							xw.WriteEndElement();

							xw.WriteEndElement();
						}
						xw.WriteEndElement();

						xw.WriteEndElement();
					}
					xw.WriteEndElement();

					xw.WriteStartElement("検索ワード");

					xw.WriteStartElement("自動整列");
					xw.WriteValue(tp.SearchWordSettings.AutoSort);
					xw.WriteEndElement();

					// Only the tab-level conditions are written, with the search text under 検索文字,
					// which Read's tab-level search-word section reads back through Set.
					for (int j = 0; j < tp.SearchWordSettings.Count; j++)
					{
						xw.WriteStartElement("条件");

						swData sw = tp.SearchWordSettings[j];

						xw.WriteStartElement("カテゴリ");
						xw.WriteValue(sw.CategoryName);
						xw.WriteEndElement();

						xw.WriteStartElement("カラム名");
						xw.WriteValue(sw.ColumnName);
						xw.WriteEndElement();

						xw.WriteStartElement("検索文字");
						xw.WriteValue(sw.SearchWord);
						xw.WriteEndElement();

						xw.WriteEndElement();
					}

					xw.WriteEndElement();

					xw.WriteEndElement();

				}
				xw.WriteEndElement();

				#endregion

				// Returning from inside the try still runs the finally block, which closes the
				// file and removes the default tab again.
				return true;
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, "エラー",
					MessageBoxButtons.OK, MessageBoxIcon.Error);

				return false;
			}
			finally
			{
				// Closing flushes and releases the file, on an exception too.
				if (xw != null) xw.Close();

				// Undoes the insertion above so the in-memory tab list again holds only the
				// non-default tabs, also when the write failed, so a later save does not write it
				// twice.
				if (defaultInserted) tpSettings.RemoveAt("デフォルト");
			}
		}

		/// <summary>
		/// デフォルトのタブページを設定
		/// </summary>
		private void SetDefaultTabPage()
		{
			// Builds the built-in default tab from scratch, replacing any previous one; a tab
			// named デフォルト in the file later overwrites it during Read.
			this.defaultTabPageData = new tpData();
			this.defaultTabPageData.Name = "デフォルト";
			this.defaultTabPageData.Type = "デフォルト";
			this.defaultTabPageData.Enabled = true;
			this.defaultTabPageData.
				PutDiscListWhenCategoryTabClick = true;
			// The default tab gets one split container, two tree views and three list views, each
			// added by name only.
			this.defaultTabPageData.
				SplitContainerSettings.Add("デフォルト");
			this.defaultTabPageData.TreeViewSettings.Add("ディスク");
			this.defaultTabPageData.TreeViewSettings.Add("検索");
			this.defaultTabPageData.ListViewSettings.Add("ディスク");
			this.defaultTabPageData.ListViewSettings.Add("ファイル");
			this.defaultTabPageData.ListViewSettings.Add("検索");
		}
		#endregion

		#region フィールドに依存するメソッド
		/// <summary>
		/// ディスク名を取得
		/// </summary>
		/// <param name="dRow">ディスクの情報</param>
		/// <returns>ディスク名</returns>
		public string GetDiscName(DataRow dRow)
		{
			// Walks the template one character at a time: text outside brackets is copied, and
			// each bracketed name is replaced by that column's value from dRow. Example: with the
			// default template and a row whose カテゴリ is "Jazz" and トラック番号 is 3, the result is "Jazz
			// 3".
			string str = this.defaultDiscName;
			bool checkParam = false;
			string rValue = "";
			string param = "";

			for (int i = 0; i < str.Length; i++)
			{
				if (str[i] == '[')
				{
					checkParam = true;
				}
				else if (str[i] == ']')
				{
					// A bracketed name that is not a column of the row is dropped entirely; a
					// DBNull value appends an empty string.
					if (dRow.Table.Columns.Contains(param))
					{
						rValue += dRow[param];
					}
					// Clearing the collected name here lets one template hold several
					// placeholders.
					param = "";
					checkParam = false;
				}
				// []内の値を取得
				else if (checkParam)
				{
					param += str[i];
				}
				else
				{
					rValue += str[i];
				}
			}

			// Text after an unclosed "[" was collected into param and never appended, so it is
			// missing from the result.
			return rValue;
		}

		/// <summary>
		/// 無視する拡張子を区切り文字で連結して取得
		/// </summary>
		/// <param name="Needle">区切り文字</param>
		/// <returns>連結した拡張子</returns>
		public string GetIgnoreFileExtensions(string Needle)
		{

			// Appends each extension followed by Needle, then drops the final character. Example:
			// ".tmp" and ".bak" with "," give ".tmp,.bak,", trimmed to ".tmp,.bak". An empty list
			// gives an empty string.
			StringBuilder sb = new StringBuilder();

			foreach (string s in this.filterOfFileRead_FileExtensionList)
			{
				sb.Append(s + Needle);
			}

			if (sb.Length > 0)
			{
				return sb.ToString().Remove(sb.Length - 1);
			}
			else
			{
				return sb.ToString();
			}
		}

		/// <summary>
		/// このクラスを初期化
		/// </summary>
		public SettingData()
		{
		}

		/// <summary>
		/// このクラスを初期化
		/// </summary>
		/// <param name="XmlFilePath">XMLファイルのパス</param>
		public SettingData(String XmlFilePath)
		{
			// Every setting gets its default before any file is touched, so a missing file is
			// created with exactly these values.
			this.readFolder = new ArrayList();

			this.filterOfFileRead_Folder = false;
			this.filterOfFileRead_SystemFile = false;
			this.filterOfFileRead_HiddenFile = false;
			this.filterOfFileRead_FileExtension = false;
			this.filterOfFileRead_FileExtensionList = new ArrayList();

			this.databaseFilePath = "";

			this.readSubDirectory = false;
			this.readSubDirectoryLevel = 1;

			// Template for GetDiscName: two column placeholders separated by a space.
			this.defaultDiscName = "[カテゴリ] [トラック番号]";

			this.mainForm_Location = new Point(0, 0);
			this.mainForm_Size = new Size(800, 600);

			this.putOnSizeUnits = true;

			this.tpSettings = new TabPageSettings();
			// The default tab is kept in its own field, not in tpSettings.
			this.SetDefaultTabPage();

			this.XmlFilePath = XmlFilePath;
			// Must be created before Save is called below, because Save returns without writing
			// while xmlDoc is null.
			this.xmlDoc = new XmlDocument();

			// Only a missing file is created here; an existing one is neither read nor
			// overwritten.
			if (!System.IO.File.Exists(this.xmlFilePath))
			{
				this.Save(this.xmlFilePath);
			}
		}

		/// <summary>
		/// 設定を読み込み
		/// </summary>
		public void Load()
		{
			try
			{
				// Without a path, as after the parameterless constructor, nothing is read and no
				// message is shown.
				if (this.xmlFilePath == null)
				{
					return;
				}

				// When the file is missing, the current in-memory values, defaults included, are
				// written to it and read back. A file that exists but cannot be read is reported by
				// Read and not overwritten here.
				if (!this.Read(this.xmlFilePath) && !System.IO.File.Exists(this.xmlFilePath))
				{
					this.Write(this.xmlFilePath);
					this.Read(this.xmlFilePath);
				}
			}
			catch (XmlException e)
			{
				MessageBox.Show(e.Message, "エラー",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, "エラー",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 設定を保存
		/// </summary>
		public void Save()
		{
			try
			{
				// With no XmlDocument, as after the parameterless constructor, saving does
				// nothing.
				if (this.xmlDoc == null)
				{
					return;
				}

				// Writes to the path given to the constructor, replacing that file's contents.
				this.Write(this.xmlFilePath);
			}
			catch (XmlException e)
			{
				MessageBox.Show(e.Message, "エラー",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, "エラー",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 指定された名前で設定を保存
		/// </summary>
		/// <param name="FilePath">保存先ファイルパス</param>
		public void Save(String FilePath)
		{
			try
			{
				if (this.xmlDoc == null)
				{
					return;
				}

				// Writes to FilePath without changing XmlFilePath, so a later Save() still targets
				// the original file.
				this.Write(FilePath);
			}
			catch (XmlException e)
			{
				MessageBox.Show(e.Message, "エラー",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, "エラー",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// ファイルサイズに単位を付加
		/// </summary>
		/// <param name="FileSize">ファイルサイズ</param>
		/// <returns>単位付きファイルサイズ</returns>
		public string FileSizeConvert(string FileSize)
		{
			string rValue = "";

			// A null or empty size gives null rather than a string.
			if (FileSize == null || FileSize == "")
			{
				return null;
			}

			// With size units turned off, every size is shown in whole kilobytes of 1000 bytes.
			// "1999" gives "1 KB" through integer division; any value from 1 to 999 shows as "1
			// KB"; zero or a negative value gives "0 KB". Text that is not a long gives null.
			if (!this.putOnSizeUnits)
			{
				rValue = "";
				long a;
				if (long.TryParse(FileSize, out a))
				{
					if (a >= 1000)
					{
						a = a / 1000;
						// N0 inserts the current culture's group separators; for example 1234567
						// bytes becomes 1234, shown as "1,234 KB" under an English culture.
						rValue = string.Format("{0:N0} KB", a);
					}
					else if (a > 0)
					{
						rValue = "1 KB";
					}
					else
					{
						rValue = "0 KB";
					}

					return rValue;
				}
				else
				{
					return null;
				}
			}

			// Otherwise the first three digits are kept and the unit is chosen from the digit
			// count in steps of three, with a decimal point after the digits that form the
			// whole-number part.
			const int FIGURES_MAX = 3;

			int figures = FIGURES_MAX;

			// Copies at most the first three characters; the text is not checked or parsed here,
			// only counted.
			foreach (char ch in FileSize)
			{
				if (figures > 0)
				{
					rValue += ch;
					figures--;
				}
			}

			int length = FileSize.Length;
			int n;

			if (length >= 13)
			{
				// n is how many leading digits form the whole number, 1 to 3 for 13 to 15 digits;
				// at 3 no point is inserted.
				n = length - 13 + 1;
				if (n < FIGURES_MAX) rValue = rValue.Insert(n, ".");
				rValue += " TB";
			}
			else if (length >= 10)
			{
				n = length - 10 + 1;
				if (n < FIGURES_MAX) rValue = rValue.Insert(n, ".");
				rValue += " GB";
			}
			else if (length >= 7)
			{
				n = length - 7 + 1;
				if (n < FIGURES_MAX) rValue = rValue.Insert(n, ".");
				rValue += " MB";
			}
			else if (length >= 4)
			{
				// Example: "12345" keeps "123" and gets n = 2, so the result is "12.3 KB".
				// "123456" gives n = 3 and "123 KB", and "1234" gives "1.23 KB". Digits past the
				// third are cut off, not rounded.
				n = length - 4 + 1;
				if (n < FIGURES_MAX) rValue = rValue.Insert(n, ".");
				rValue += " KB";
			}
			else
			{
				// Three digits or fewer are shown unchanged in bytes, for example "512 B".
				rValue += " B";
			}

			return rValue;
		}

		/// <summary>
		/// 禁止文字を含んでいないかチェック
		/// </summary>
		/// <param name="str">チェック文字列</param>
		/// <returns>成功するとTrue</returns>
		public bool CheckProhibitCharacter(string str)
		{
			// Returns false at the first listed string found anywhere in str, so "a,b" fails on
			// the comma, and an empty str passes. Entries are matched as substrings, so an entry
			// longer than one character is matched as a whole sequence.
			for (int i = 0; i < this.ProhibitCharacter.GetLength(0); i++)
			{
				if (str.Contains(this.ProhibitCharacter[i]))
				{
					return false;
				}
			}

			return true;
		}
		#endregion

	}
}
