using System.Text.RegularExpressions;
using System.Linq;
using System;
using UnityEngine;


namespace MyLibrary
{
    public class MyCSVLoad : MonoBehaviour
    {
        /// <summary>
        /// TextAssetのCSVを解析して2次元配列で返します
        /// </summary>
        public static string[,] CSVLoad(TextAsset CsvText, bool DebugFlg = false)
        {
            string[,] arrStGetText;
            arrStGetText = SplitCsvGrid(CsvText.text);

            return arrStGetText;
        }

        /// <summary>
        ///  Csvの解析
        /// </summary>
        /// <returns>The grid.</returns>
        /// <param name="csvText">Csv text.</param>
        static string[,] SplitCsvGrid(string csvText)
        {
            // 改行で分割 (末尾の改行は除き、CRLFもLFと同じに扱う)
            string[] lines = csvText.TrimEnd('\r', '\n').Replace("\r\n", "\n").Split("\n"[0]);

            // 列数を取得
            int tableSize = 0;
            // Only the first line is measured, and then the loop breaks. Its field count decides
            // the width for every row.
            for (int i = 0; i < lines.Length; i++)
            {
                string[] row = SplitCsvLine(lines[i]);
                tableSize = Mathf.Max(tableSize, row.Length);
                break;
            }

            // ２次元配列に変換
            string[,] grid = new string[lines.Length, tableSize];

            for (int y = 0; y < lines.Length; y++)
            {

                string[] row = SplitCsvLine(lines[y]);


                // A row with more fields than the first line would index past the grid and throw.
                for (int x = 0; x < row.Length; x++)
                {

                    grid[y, x] = row[x];

                    // A doubled quote inside a quoted field becomes a single quote.
                    grid[y, x] = grid[y, x].Replace("\"\"", "\"");


                }

            }

            return grid;
        }


        /// <summary>
        /// Csvの1行を分割
        /// </summary>
        /// <returns>The csv line.</returns>
        /// <param name="line">Line.</param>
        static string[] SplitCsvLine(string line)
        {
            // 1行を正規表現で列に分割
            return (from System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(line,
                @"(((?<x>(?=[,\r\n]+))|""(?<x>([^""]|"""")+)""|(?<x>[^,\r\n]+)),?)",
                System.Text.RegularExpressions.RegexOptions.ExplicitCapture)
                    select m.Groups[1].Value).ToArray();
        }

    }
}
