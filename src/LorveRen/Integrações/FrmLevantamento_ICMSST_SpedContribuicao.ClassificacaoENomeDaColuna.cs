/*
 * Adds two helpers to the form. One scores a description against per-category keyword lists and
 * returns the highest-scoring category name, or "Outros" when nothing matches. The other turns a
 * zero-based column index into spreadsheet column letters.
 */
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LorveRen.Integrações
{
    public partial class FrmLevantamento_ICMSST_SpedContribuicao : Form
    {
        private static string ClassifyByKeywords(string description, Dictionary<string, List<string>> categories)
        {
            string lowerDescription = description.ToLower();
            string bestCategory = "Outros";
            int bestScore = 0;
            foreach (KeyValuePair<string, List<string>> category in categories)
            {
                int score = 0;
                foreach (string keyword in category.Value)
                {
                    if (lowerDescription.Contains(keyword.ToLower()))
                    {
                        // A keyword starting with a digit adds 10 points, any other keyword adds
                        // 1.
                        if (char.IsDigit(keyword[0])) score += 10; else score++;
                    }
                }
                // A tie keeps the category enumerated first.
                if (score > bestScore)
                {
                    bestScore = score;
                    bestCategory = category.Key;
                }
            }
            return bestCategory;
        }

        private string nomeDaColuna(int index)
        {
            string result = "";
            while (index >= 0)
            {
                result = (char)(index % 26 + 65) + result;
                // Subtracting 1 makes the letters bijective base-26. For example, 27 gives 'B',
                // then 0 gives 'A', so the result is "AB". A negative index returns an empty
                // string.
                index = index / 26 - 1;
            }
            return result;
        }
    }
}
