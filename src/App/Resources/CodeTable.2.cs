/*
 * Finds a code by matching a name against a two-column string table, and CodePair holds a code and
 * name together.
 */
using Resources;

namespace App.Resources;

internal partial class CodeTable
{
    /// <summary>
    /// Column 0 holds codes and column 1 names; as declared it has zero rows.
    /// </summary>
    private string[,] mappingTable = new string[0, 2];

    public string LookupCode(string m)
    {
        var result = StringTable.GetString16();
        int length = mappingTable.GetLength(0), num2 = 0;
        while (num2 < length)
        {
            // Comparison is case-insensitive after one table string is replaced in the stored
            // name. The first matching row wins, and with no match the starting value is returned.
            if (!(mappingTable[num2, 1].Replace(StringTable.GetString70(), StringTable.GetString16()).ToUpper() == m.ToUpper()))
            {
                num2++;
                continue;
            }

            result = mappingTable[num2, 0];
            break;
        }

        return result;
    }


    public struct CodePair
    {
        public CodePair(string m, string n)
        {
            this.Code = m;
            this.Name = n;
        }


        public string Code { get; set; }

        public string Name { get; set; }
    }
}
