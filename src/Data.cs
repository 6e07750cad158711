/*
 * Keeps an ordered list of initial-letter search words, each a category, column and word triple,
 * with add, insert, lookup, removal and overwrite by triple. IndexOf treats a null field in the
 * query as a wildcard, and RemoveAt by triple uses it, so it removes the first wildcard match.
 * GetSearchWordData and Set need all three fields to match exactly. Errors in removal and lookup
 * are shown in a message box and not passed to the caller. Private helpers turn setting text into
 * bool, int, float, Point and Color values.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace D_Manager
{
	//頭文字検索データ用クラス
	public class swData{
		/// <summary>
		/// Any of the three fields may be null, and a stored null matches only a null query field.
		/// </summary>
		private string categoryName;//頭文字検索ワードの対象カテゴリ名
		private string columnName;	//頭文字検索ワードの対象カラム名
		private string searchWord;	//頭文字検索ワード
		public string CategoryName{
			get{return categoryName;}
			set{categoryName = value;}
		}
		public string ColumnName{
			get{return columnName;}
			set{columnName = value;}
		}
		public string SearchWord{
			get{return searchWord;}
			set{searchWord = value;}
		}
		public swData(){
			categoryName = null;
			columnName = null;
			searchWord = null;
		}
		public swData(string SearchWord){
			categoryName = null;
			columnName = null;
			searchWord = SearchWord;
		}
		public swData(string CategoryName, string ColumnName, string SearchWord){
			categoryName = CategoryName;
			columnName = ColumnName;
			searchWord = SearchWord;
		}
	}
	public class SearchWordSettings{
		/// <summary>
		/// Holds only swData objects, because the indexer and every loop cast each element to
		/// swData.
		/// </summary>
		private ArrayList swList = new ArrayList();
		private string outputNeedle = "> ";
		private bool autoSort = true;	//カテゴリ一覧データ表示時に自動的にソートするかどうかのフラグ
		public string OutputNeedle{
			get{return outputNeedle;}
			set{outputNeedle = value;}
		}
		public bool AutoSort{
			get{return autoSort;}
			set{autoSort = value;}
		}
		public int Count{
			//要素数を返す
			get{return swList.Count;}
		}
		/// <summary>
		/// An out-of-range index such as -1 or Count gives null instead of throwing.
		/// </summary>
		public swData this[int Index]{
			//内部で管理しているswDataを返す
			get{return (0 <= Index && Index < swList.Count)? (swData)swList[Index]: null;}
		}
		/// <summary>
		/// Null, or any text other than "1", "0", "true" or "false" (case ignored), gives false, so
		/// "yes" reads as false.
		/// </summary>
		private bool ToBool(string text){
			if(text == null){
				return false;
			}else if(text.Equals("1")){
				return true;
			}else if(text.Equals("0")){
				return false;
			}else if(text.Equals("true", StringComparison.CurrentCultureIgnoreCase)){
				return true;
			}else if(text.Equals("false", StringComparison.CurrentCultureIgnoreCase)){
				return false;
			}
			return false;
		}
		/// <summary>
		/// Text that does not parse gives -1, so a real -1 and bad text look the same to the
		/// caller.
		/// </summary>
		private int ToInt(string text){
			int i;
			return (int.TryParse(text, out i))? i: -1;
		}
		private float ToFloat(string text){
			float f;
			return (float.TryParse(text, out f))? f: -1;
		}		
		/// <summary>
		/// "10, 20" is split at the comma and each part trimmed, giving Point(10,20); parts after
		/// the second are ignored, and one part or a non-integer part gives Point.Empty.
		/// </summary>
		private System.Drawing.Point ToPoint(string text){
			if(text == null){
				return System.Drawing.Point.Empty;
			}
			string[] tmp = text.Split(",".ToCharArray());
			if(tmp.GetLength(0) < 2){
				return System.Drawing.Point.Empty;
			}
			int x, y;
			return (int.TryParse((tmp[0]).Trim(), out x) && int.TryParse((tmp[1]).Trim(), out y))? new System.Drawing.Point(x, y): System.Drawing.Point.Empty;
		}
		/// <summary>
		/// Text must not be null, because Regex.IsMatch throws on null. Digits only are read as an
		/// ARGB integer through ToInt, so digits too large for int become -1, which is opaque
		/// white. Letters only go to Color.FromName, and anything else, such as "#FF0000", gives
		/// Color.Empty.
		/// </summary>
		private System.Drawing.Color ToColor(string text){
			string pattern = @"^[0-9]+$";
			if(Regex.IsMatch(text, pattern)){
			//数値がテキストの場合は、色のIDとして変換
				return System.Drawing.Color.FromArgb(ToInt(text));
			}
			//数値以外が入っている場合は、色の名前として取得
			pattern = @"^[a-zA-Z]+$";
			return (Regex.IsMatch(text, pattern))? System.Drawing.Color.FromName(text): System.Drawing.Color.Empty;
		}
		public void		Add(swData swData){
		//設定で持っている頭文字検索ワードの配列に追加
			swList.Add(swData);
		}
		public void		Add(string CategoryName, string ColumnName, string SearchWord){
			swList.Add(new swData(CategoryName, ColumnName, SearchWord));
		}
		public void		Insert(int Index, swData swData){
		//設定で持っている頭文字検索ワードの配列の指定した場所に挿入
			swList.Insert(Index, swData);
		}
		/// <summary>
		/// A null argument acts as a wildcard here, so with every argument null the first entry is
		/// removed.
		/// </summary>
		public void		RemoveAt(string CategoryName, string ColumnName, string SearchWord){
		//設定で持っている頭文字検索ワードの配列から一致する要素を削除
			try{
				int result = IndexOf(new swData(CategoryName, ColumnName, SearchWord));
				if(result >= 0){
					swList.RemoveAt(result);
				}
			}catch(Exception e){
				MessageBox.Show(e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		public void		RemoveAt(int Index){
		//設定で持っている頭文字検索ワードの配列の指定した場所の要素を削除
			try{
				// A negative index passes this check, and ArrayList.RemoveAt then throws; the
				// catch shows that as a message box.
				if(Index < swList.Count){
					swList.RemoveAt(Index);
				}
			}catch(Exception e){
				MessageBox.Show(e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		public int		IndexOf(swData Word){
		//設定で持っている頭文字検索ワードの配列から要素を検索、見つからなければ -1 を返す
			try{
				int i = 0;
				foreach(swData tmp in swList){
					// For example, a query of (null, "Name", "A") matches the first entry with
					// column "Name" and word "A" in any category. A null Word throws, which is
					// caught, so the method returns -1.
					if(tmp.CategoryName == Word.CategoryName || Word.CategoryName == null){
						if(tmp.ColumnName == Word.ColumnName || Word.ColumnName == null){
							if(tmp.SearchWord == Word.SearchWord || Word.SearchWord == null){
								return i;
							}
						}
					}
					++i;
				}
			}catch(Exception e){
				MessageBox.Show(e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return -1;
		}
		public int		IndexOf(string CategoryName, string ColumnName, string SearchWord){
		//設定で持っている頭文字検索ワードの配列から要素を検索、見つからなければ -1 を返す
			try{
				int i = 0;
				foreach(swData tmp in swList){
					if(tmp.CategoryName == CategoryName || CategoryName == null){
						if(tmp.ColumnName == ColumnName || ColumnName == null){
							if(tmp.SearchWord == SearchWord || SearchWord == null){
								return i;
							}
						}
					}
					++i;
				}
			}catch(Exception e){
				MessageBox.Show(e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return -1;
		}
		public swData	GetSearchWordData(string CategoryName, string ColumnName, string SearchWord){
		//頭文字検索ワードの配列より、要素が見つかれば返す
			try{
				foreach(swData tmp in swList){
					// Here null is not a wildcard, so a null argument matches only a stored null.
					if(tmp.CategoryName == CategoryName && tmp.ColumnName == ColumnName && tmp.SearchWord == SearchWord){
						return tmp;
					}
				}
			}catch(Exception e){
				MessageBox.Show(e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return null;
		}
		public void		Set(swData swData){
		//要素を設定（上書き）
			int i = 0;
			foreach(swData tmp in swList){
				// swData has only these three fields, so a match replaces just the stored object
				// and keeps its position.
				if(tmp.CategoryName == swData.CategoryName && tmp.ColumnName == swData.ColumnName && tmp.SearchWord == swData.SearchWord){
					swList[i] = swData;
					return;
				}
				++i;
			}
			swList.Add(swData);
		}
	}
}
