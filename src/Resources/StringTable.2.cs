using System.Data.SQLite;
using System.Drawing.Printing;
using System.Windows.Forms;
using BarcodeLib;
using Npgsql;
using UglyToad.PdfPig;
using System.Management;
using System.Net.Http;
using System.Text.Json;
using OfficeOpenXml;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using FirebirdSql.Data.FirebirdClient;

namespace Resources
{
    internal partial class StringTable
    {
        /// <summary>
        /// Each accessor in this class returns the text already held in its Cache slot. Only when
        /// that slot is null does it decode the entry from the packed data, passing the slot
        /// number, the start offset and the length.
        /// </summary>
        public static string CachedText1647()
        {
            // The null-coalescing operator means a cached empty string is returned as it is. Only
            // a null slot leads to a call to DecodeString.
            return Cache[1647] ?? DecodeString(1647, 48765, 7);
        }

        /// <summary>
        /// Entries sit back to back in the packed data, so each offset is the previous offset plus
        /// the previous length. For example, 48765 + 7 = 48772.
        /// </summary>
        public static string CachedText1648()
        {
            // The first argument repeats the Cache index on the left of ??. When an accessor is
            // copied or renumbered, both numbers have to change together.
            return Cache[1648] ?? DecodeString(1648, 48772, 529);
        }

        /// <summary>
        /// Entry 1648 has length 529 and starts at 48772, so it ends before 49301. That is exactly
        /// where this entry begins.
        /// </summary>
        public static string CachedText1649()
        {
            // Changing a length here moves the start of every later entry, so all following
            // offsets would have to shift by the same amount.
            return Cache[1649] ?? DecodeString(1649, 49301, 38);
        }

        public static string CachedText1650()
        {
            // Entries 1650 to 1653 are only 2 or 3 long. Their offsets therefore advance by 3, 3
            // and 2: 49339, 49342, 49345, 49347.
            return Cache[1650] ?? DecodeString(1650, 49339, 3);
        }

        public static string CachedText1651()
        {
            return Cache[1651] ?? DecodeString(1651, 49342, 3);
        }

        public static string CachedText1652()
        {
            // With length 2, this entry covers offsets 49345 and 49346. The next entry then starts
            // at 49347.
            return Cache[1652] ?? DecodeString(1652, 49345, 2);
        }

        public static string CachedText1653()
        {
            return Cache[1653] ?? DecodeString(1653, 49347, 3);
        }

        public static string CachedText1654()
        {
            // 49350 + 18 = 49368, which is the start offset passed for entry 1655.
            return Cache[1654] ?? DecodeString(1654, 49350, 18);
        }

        public static string CachedText1655()
        {
            return Cache[1655] ?? DecodeString(1655, 49368, 3);
        }

        public static string CachedText1656()
        {
            return Cache[1656] ?? DecodeString(1656, 49371, 8);
        }

        public static string CachedText1657()
        {
            return Cache[1657] ?? DecodeString(1657, 49379, 6);
        }

        public static string CachedText1658()
        {
            return Cache[1658] ?? DecodeString(1658, 49385, 11);
        }

        public static string CachedText1659()
        {
            return Cache[1659] ?? DecodeString(1659, 49396, 6);
        }

        public static string CachedText1660()
        {
            return Cache[1660] ?? DecodeString(1660, 49402, 6);
        }

        public static string CachedText1661()
        {
            return Cache[1661] ?? DecodeString(1661, 49408, 8);
        }

        public static string CachedText1662()
        {
            return Cache[1662] ?? DecodeString(1662, 49416, 5);
        }

        public static string CachedText1663()
        {
            return Cache[1663] ?? DecodeString(1663, 49421, 6);
        }

        public static string CachedText1664()
        {
            return Cache[1664] ?? DecodeString(1664, 49427, 56);
        }

        /// <summary>
        /// Entry 1665 is one of the longer blocks, at 601 long. 49483 + 601 = 50084 is where entry
        /// 1666 starts.
        /// </summary>
        public static string CachedText1665()
        {
            return Cache[1665] ?? DecodeString(1665, 49483, 601);
        }

        /// <summary>
        /// This offset must equal 49483 + 601 from the entry above. A mismatch would make the
        /// ranges overlap or leave a gap.
        /// </summary>
        public static string CachedText1666()
        {
            return Cache[1666] ?? DecodeString(1666, 50084, 14);
        }

        public static string CachedText1667()
        {
            return Cache[1667] ?? DecodeString(1667, 50098, 9);
        }

        public static string CachedText1668()
        {
            return Cache[1668] ?? DecodeString(1668, 50107, 14);
        }

        public static string CachedText1669()
        {
            return Cache[1669] ?? DecodeString(1669, 50121, 39);
        }

        public static string CachedText1670()
        {
            return Cache[1670] ?? DecodeString(1670, 50160, 40);
        }

        public static string CachedText1671()
        {
            return Cache[1671] ?? DecodeString(1671, 50200, 4);
        }

        public static string CachedText1672()
        {
            return Cache[1672] ?? DecodeString(1672, 50204, 22);
        }

        public static string CachedText1673()
        {
            return Cache[1673] ?? DecodeString(1673, 50226, 24);
        }

        /// <summary>
        /// Entry 1674 spans 487 places starting at 50250. It ends before 50737, the offset of entry
        /// 1675.
        /// </summary>
        public static string CachedText1674()
        {
            // Long entries are decoded only on first use while their slot is still null. Later
            // calls read the slot and return without calling DecodeString.
            return Cache[1674] ?? DecodeString(1674, 50250, 487);
        }

        public static string CachedText1675()
        {
            return Cache[1675] ?? DecodeString(1675, 50737, 30);
        }

        public static string CachedText1676()
        {
            return Cache[1676] ?? DecodeString(1676, 50767, 13);
        }

        public static string CachedText1677()
        {
            return Cache[1677] ?? DecodeString(1677, 50780, 8);
        }

        public static string CachedText1678()
        {
            return Cache[1678] ?? DecodeString(1678, 50788, 13);
        }

        public static string CachedText1679()
        {
            return Cache[1679] ?? DecodeString(1679, 50801, 38);
        }

        public static string CachedText1680()
        {
            return Cache[1680] ?? DecodeString(1680, 50839, 7);
        }

        public static string CachedText1681()
        {
            return Cache[1681] ?? DecodeString(1681, 50846, 11);
        }

        public static string CachedText1682()
        {
            return Cache[1682] ?? DecodeString(1682, 50857, 21);
        }

        public static string CachedText1683()
        {
            return Cache[1683] ?? DecodeString(1683, 50878, 12);
        }

        public static string CachedText1684()
        {
            return Cache[1684] ?? DecodeString(1684, 50890, 2);
        }

        public static string CachedText1685()
        {
            return Cache[1685] ?? DecodeString(1685, 50892, 10);
        }

        /// <summary>
        /// Entries 1686 and 1687 are each 1 long. They take offsets 50902 and 50903, and entry 1688
        /// follows at 50904.
        /// </summary>
        public static string CachedText1686()
        {
            // A length of 1 still advances the next offset by one, so 50902 + 1 = 50903.
            return Cache[1686] ?? DecodeString(1686, 50902, 1);
        }

        public static string CachedText1687()
        {
            return Cache[1687] ?? DecodeString(1687, 50903, 1);
        }

        public static string CachedText1688()
        {
            return Cache[1688] ?? DecodeString(1688, 50904, 14);
        }

        public static string CachedText1689()
        {
            return Cache[1689] ?? DecodeString(1689, 50918, 25);
        }

        public static string CachedText1690()
        {
            return Cache[1690] ?? DecodeString(1690, 50943, 111);
        }

        /// <summary>
        /// Entry 1691 is the longest in this part, at 1086 long. 51054 + 1086 = 52140 is the start
        /// of entry 1692.
        /// </summary>
        public static string CachedText1691()
        {
            // Slot and decode index are both 1691 here. Only the pair (51054, 1086) says where the
            // text lies.
            return Cache[1691] ?? DecodeString(1691, 51054, 1086);
        }

        public static string CachedText1692()
        {
            return Cache[1692] ?? DecodeString(1692, 52140, 16);
        }

        public static string CachedText1693()
        {
            return Cache[1693] ?? DecodeString(1693, 52156, 14);
        }

        public static string CachedText1694()
        {
            return Cache[1694] ?? DecodeString(1694, 52170, 6);
        }

        public static string CachedText1695()
        {
            return Cache[1695] ?? DecodeString(1695, 52176, 13);
        }

        public static string CachedText1696()
        {
            return Cache[1696] ?? DecodeString(1696, 52189, 13);
        }

        public static string CachedText1697()
        {
            return Cache[1697] ?? DecodeString(1697, 52202, 6);
        }

        public static string CachedText1698()
        {
            return Cache[1698] ?? DecodeString(1698, 52208, 17);
        }

        public static string CachedText1699()
        {
            return Cache[1699] ?? DecodeString(1699, 52225, 16);
        }

        public static string CachedText1700()
        {
            return Cache[1700] ?? DecodeString(1700, 52241, 11);
        }

        public static string CachedText1701()
        {
            return Cache[1701] ?? DecodeString(1701, 52252, 8);
        }

        public static string CachedText1702()
        {
            return Cache[1702] ?? DecodeString(1702, 52260, 10);
        }

        public static string CachedText1703()
        {
            return Cache[1703] ?? DecodeString(1703, 52270, 6);
        }

        public static string CachedText1704()
        {
            return Cache[1704] ?? DecodeString(1704, 52276, 13);
        }

        public static string CachedText1705()
        {
            return Cache[1705] ?? DecodeString(1705, 52289, 9);
        }

        public static string CachedText1706()
        {
            return Cache[1706] ?? DecodeString(1706, 52298, 4);
        }

        public static string CachedText1707()
        {
            return Cache[1707] ?? DecodeString(1707, 52302, 5);
        }

        public static string CachedText1708()
        {
            return Cache[1708] ?? DecodeString(1708, 52307, 5);
        }

        public static string CachedText1709()
        {
            return Cache[1709] ?? DecodeString(1709, 52312, 4);
        }

        public static string CachedText1710()
        {
            return Cache[1710] ?? DecodeString(1710, 52316, 15);
        }

        public static string CachedText1711()
        {
            return Cache[1711] ?? DecodeString(1711, 52331, 13);
        }

        public static string CachedText1712()
        {
            return Cache[1712] ?? DecodeString(1712, 52344, 8);
        }

        public static string CachedText1713()
        {
            return Cache[1713] ?? DecodeString(1713, 52352, 7);
        }

        public static string CachedText1714()
        {
            return Cache[1714] ?? DecodeString(1714, 52359, 5);
        }

        public static string CachedText1715()
        {
            return Cache[1715] ?? DecodeString(1715, 52364, 8);
        }

        public static string CachedText1716()
        {
            return Cache[1716] ?? DecodeString(1716, 52372, 12);
        }

        public static string CachedText1717()
        {
            return Cache[1717] ?? DecodeString(1717, 52384, 15);
        }

        public static string CachedText1718()
        {
            return Cache[1718] ?? DecodeString(1718, 52399, 18);
        }

        public static string CachedText1719()
        {
            return Cache[1719] ?? DecodeString(1719, 52417, 23);
        }

        public static string CachedText1720()
        {
            return Cache[1720] ?? DecodeString(1720, 52440, 6);
        }

        public static string CachedText1721()
        {
            return Cache[1721] ?? DecodeString(1721, 52446, 21);
        }

        public static string CachedText1722()
        {
            return Cache[1722] ?? DecodeString(1722, 52467, 26);
        }

        public static string CachedText1723()
        {
            return Cache[1723] ?? DecodeString(1723, 52493, 91);
        }

        public static string CachedText1724()
        {
            return Cache[1724] ?? DecodeString(1724, 52584, 15);
        }

        public static string CachedText1725()
        {
            return Cache[1725] ?? DecodeString(1725, 52599, 13);
        }

        public static string CachedText1726()
        {
            return Cache[1726] ?? DecodeString(1726, 52612, 5);
        }

        public static string CachedText1727()
        {
            return Cache[1727] ?? DecodeString(1727, 52617, 12);
        }

        public static string CachedText1728()
        {
            return Cache[1728] ?? DecodeString(1728, 52629, 12);
        }

        public static string CachedText1729()
        {
            return Cache[1729] ?? DecodeString(1729, 52641, 5);
        }

        public static string CachedText1730()
        {
            return Cache[1730] ?? DecodeString(1730, 52646, 16);
        }

        public static string CachedText1731()
        {
            return Cache[1731] ?? DecodeString(1731, 52662, 15);
        }

        public static string CachedText1732()
        {
            return Cache[1732] ?? DecodeString(1732, 52677, 10);
        }

        public static string CachedText1733()
        {
            return Cache[1733] ?? DecodeString(1733, 52687, 7);
        }

        public static string CachedText1734()
        {
            return Cache[1734] ?? DecodeString(1734, 52694, 9);
        }

        public static string CachedText1735()
        {
            return Cache[1735] ?? DecodeString(1735, 52703, 12);
        }

        public static string CachedText1736()
        {
            return Cache[1736] ?? DecodeString(1736, 52715, 8);
        }

        public static string CachedText1737()
        {
            return Cache[1737] ?? DecodeString(1737, 52723, 3);
        }

        public static string CachedText1738()
        {
            return Cache[1738] ?? DecodeString(1738, 52726, 4);
        }

        public static string CachedText1739()
        {
            return Cache[1739] ?? DecodeString(1739, 52730, 4);
        }

        public static string CachedText1740()
        {
            return Cache[1740] ?? DecodeString(1740, 52734, 3);
        }

        public static string CachedText1741()
        {
            return Cache[1741] ?? DecodeString(1741, 52737, 14);
        }

        public static string CachedText1742()
        {
            return Cache[1742] ?? DecodeString(1742, 52751, 12);
        }

        public static string CachedText1743()
        {
            return Cache[1743] ?? DecodeString(1743, 52763, 7);
        }

        public static string CachedText1744()
        {
            return Cache[1744] ?? DecodeString(1744, 52770, 6);
        }

        public static string CachedText1745()
        {
            return Cache[1745] ?? DecodeString(1745, 52776, 4);
        }

        public static string CachedText1746()
        {
            return Cache[1746] ?? DecodeString(1746, 52780, 7);
        }

        public static string CachedText1747()
        {
            return Cache[1747] ?? DecodeString(1747, 52787, 11);
        }

        public static string CachedText1748()
        {
            return Cache[1748] ?? DecodeString(1748, 52798, 14);
        }

        public static string CachedText1749()
        {
            return Cache[1749] ?? DecodeString(1749, 52812, 17);
        }

        public static string CachedText1750()
        {
            return Cache[1750] ?? DecodeString(1750, 52829, 22);
        }

        public static string CachedText1751()
        {
            return Cache[1751] ?? DecodeString(1751, 52851, 5);
        }

        public static string CachedText1752()
        {
            return Cache[1752] ?? DecodeString(1752, 52856, 20);
        }

        public static string CachedText1753()
        {
            return Cache[1753] ?? DecodeString(1753, 52876, 25);
        }

        public static string CachedText1754()
        {
            return Cache[1754] ?? DecodeString(1754, 52901, 123);
        }

        /// <summary>
        /// Entry 1755 is 1181 long starting at 53024. It ends before 54205, where entry 1756
        /// begins.
        /// </summary>
        public static string CachedText1755()
        {
            // Because of ??, a slot that already holds text skips this decode on every call,
            // whatever its length.
            return Cache[1755] ?? DecodeString(1755, 53024, 1181);
        }

        public static string CachedText1756()
        {
            return Cache[1756] ?? DecodeString(1756, 54205, 12);
        }

        public static string CachedText1757()
        {
            return Cache[1757] ?? DecodeString(1757, 54217, 41);
        }

        public static string CachedText1758()
        {
            return Cache[1758] ?? DecodeString(1758, 54258, 29);
        }

        public static string CachedText1759()
        {
            return Cache[1759] ?? DecodeString(1759, 54287, 34);
        }

        public static string CachedText1760()
        {
            return Cache[1760] ?? DecodeString(1760, 54321, 57);
        }

        public static string CachedText1761()
        {
            return Cache[1761] ?? DecodeString(1761, 54378, 50);
        }

        public static string CachedText1762()
        {
            return Cache[1762] ?? DecodeString(1762, 54428, 7);
        }

        public static string CachedText1763()
        {
            return Cache[1763] ?? DecodeString(1763, 54435, 25);
        }

        public static string CachedText1764()
        {
            return Cache[1764] ?? DecodeString(1764, 54460, 195);
        }

        public static string CachedText1765()
        {
            return Cache[1765] ?? DecodeString(1765, 54655, 64);
        }

        public static string CachedText1766()
        {
            return Cache[1766] ?? DecodeString(1766, 54719, 4);
        }

        public static string CachedText1767()
        {
            return Cache[1767] ?? DecodeString(1767, 54723, 114);
        }

        /// <summary>
        /// Entry 1768 spans 711 places starting at 54837. 54837 + 711 = 55548 is the offset of
        /// entry 1769.
        /// </summary>
        public static string CachedText1768()
        {
            return Cache[1768] ?? DecodeString(1768, 54837, 711);
        }

        public static string CachedText1769()
        {
            return Cache[1769] ?? DecodeString(1769, 55548, 15);
        }

        public static string CachedText1770()
        {
            return Cache[1770] ?? DecodeString(1770, 55563, 16);
        }

        public static string CachedText1771()
        {
            return Cache[1771] ?? DecodeString(1771, 55579, 8);
        }

        public static string CachedText1772()
        {
            return Cache[1772] ?? DecodeString(1772, 55587, 12);
        }

        public static string CachedText1773()
        {
            return Cache[1773] ?? DecodeString(1773, 55599, 12);
        }

        public static string CachedText1774()
        {
            return Cache[1774] ?? DecodeString(1774, 55611, 15);
        }

        public static string CachedText1775()
        {
            return Cache[1775] ?? DecodeString(1775, 55626, 11);
        }

        public static string CachedText1776()
        {
            return Cache[1776] ?? DecodeString(1776, 55637, 16);
        }

        public static string CachedText1777()
        {
            return Cache[1777] ?? DecodeString(1777, 55653, 16);
        }

        public static string CachedText1778()
        {
            return Cache[1778] ?? DecodeString(1778, 55669, 14);
        }

        public static string CachedText1779()
        {
            return Cache[1779] ?? DecodeString(1779, 55683, 16);
        }

        public static string CachedText1780()
        {
            return Cache[1780] ?? DecodeString(1780, 55699, 88);
        }

        public static string CachedText1781()
        {
            return Cache[1781] ?? DecodeString(1781, 55787, 14);
        }

        public static string CachedText1782()
        {
            return Cache[1782] ?? DecodeString(1782, 55801, 15);
        }

        public static string CachedText1783()
        {
            return Cache[1783] ?? DecodeString(1783, 55816, 7);
        }

        public static string CachedText1784()
        {
            return Cache[1784] ?? DecodeString(1784, 55823, 11);
        }

        public static string CachedText1785()
        {
            return Cache[1785] ?? DecodeString(1785, 55834, 11);
        }

        public static string CachedText1786()
        {
            return Cache[1786] ?? DecodeString(1786, 55845, 14);
        }

        public static string CachedText1787()
        {
            return Cache[1787] ?? DecodeString(1787, 55859, 10);
        }

        public static string CachedText1788()
        {
            return Cache[1788] ?? DecodeString(1788, 55869, 15);
        }

        public static string CachedText1789()
        {
            return Cache[1789] ?? DecodeString(1789, 55884, 15);
        }

        public static string CachedText1790()
        {
            return Cache[1790] ?? DecodeString(1790, 55899, 13);
        }

        public static string CachedText1791()
        {
            return Cache[1791] ?? DecodeString(1791, 55912, 29);
        }

        /// <summary>
        /// 55941 + 336 = 56277, the start of entry 1793.
        /// </summary>
        public static string CachedText1792()
        {
            return Cache[1792] ?? DecodeString(1792, 55941, 336);
        }

        public static string CachedText1793()
        {
            return Cache[1793] ?? DecodeString(1793, 56277, 51);
        }

        public static string CachedText1794()
        {
            return Cache[1794] ?? DecodeString(1794, 56328, 5);
        }

        public static string CachedText1795()
        {
            return Cache[1795] ?? DecodeString(1795, 56333, 13);
        }

        public static string CachedText1796()
        {
            return Cache[1796] ?? DecodeString(1796, 56346, 11);
        }

        public static string CachedText1797()
        {
            return Cache[1797] ?? DecodeString(1797, 56357, 9);
        }

        public static string CachedText1798()
        {
            return Cache[1798] ?? DecodeString(1798, 56366, 11);
        }

        public static string CachedText1799()
        {
            return Cache[1799] ?? DecodeString(1799, 56377, 55);
        }

        public static string CachedText1800()
        {
            return Cache[1800] ?? DecodeString(1800, 56432, 25);
        }

        public static string CachedText1801()
        {
            return Cache[1801] ?? DecodeString(1801, 56457, 12);
        }

        public static string CachedText1802()
        {
            return Cache[1802] ?? DecodeString(1802, 56469, 10);
        }

        /// <summary>
        /// Entry 1803 is 1 long at 56479. Entry 1804 therefore starts at 56480.
        /// </summary>
        public static string CachedText1803()
        {
            return Cache[1803] ?? DecodeString(1803, 56479, 1);
        }

        /// <summary>
        /// 56480 + 116 = 56596, which matches the offset given for entry 1805.
        /// </summary>
        public static string CachedText1804()
        {
            return Cache[1804] ?? DecodeString(1804, 56480, 116);
        }

        public static string CachedText1805()
        {
            return Cache[1805] ?? DecodeString(1805, 56596, 54);
        }

        public static string CachedText1806()
        {
            return Cache[1806] ?? DecodeString(1806, 56650, 23);
        }

        public static string CachedText1807()
        {
            return Cache[1807] ?? DecodeString(1807, 56673, 165);
        }

        public static string CachedText1808()
        {
            return Cache[1808] ?? DecodeString(1808, 56838, 83);
        }

        public static string CachedText1809()
        {
            return Cache[1809] ?? DecodeString(1809, 56921, 8);
        }

        public static string CachedText1810()
        {
            return Cache[1810] ?? DecodeString(1810, 56929, 4);
        }

        public static string CachedText1811()
        {
            return Cache[1811] ?? DecodeString(1811, 56933, 78);
        }

        public static string CachedText1812()
        {
            return Cache[1812] ?? DecodeString(1812, 57011, 116);
        }

        public static string CachedText1813()
        {
            return Cache[1813] ?? DecodeString(1813, 57127, 11);
        }

        public static string CachedText1814()
        {
            return Cache[1814] ?? DecodeString(1814, 57138, 35);
        }

        public static string CachedText1815()
        {
            return Cache[1815] ?? DecodeString(1815, 57173, 6);
        }

        public static string CachedText1816()
        {
            return Cache[1816] ?? DecodeString(1816, 57179, 10);
        }

        public static string CachedText1817()
        {
            return Cache[1817] ?? DecodeString(1817, 57189, 140);
        }

        public static string CachedText1818()
        {
            return Cache[1818] ?? DecodeString(1818, 57329, 64);
        }

        public static string CachedText1819()
        {
            return Cache[1819] ?? DecodeString(1819, 57393, 6);
        }

        /// <summary>
        /// Entry 1820 has length 244 from 57399. The next start is 57399 + 244 = 57643.
        /// </summary>
        public static string CachedText1820()
        {
            return Cache[1820] ?? DecodeString(1820, 57399, 244);
        }

        public static string CachedText1821()
        {
            return Cache[1821] ?? DecodeString(1821, 57643, 9);
        }

        public static string CachedText1822()
        {
            return Cache[1822] ?? DecodeString(1822, 57652, 7);
        }

        public static string CachedText1823()
        {
            return Cache[1823] ?? DecodeString(1823, 57659, 82);
        }

        public static string CachedText1824()
        {
            return Cache[1824] ?? DecodeString(1824, 57741, 8);
        }

        public static string CachedText1825()
        {
            return Cache[1825] ?? DecodeString(1825, 57749, 6);
        }

        /// <summary>
        /// Entry 1826 spans 408 places starting at 57755. It ends before 58163, the offset of entry
        /// 1827.
        /// </summary>
        public static string CachedText1826()
        {
            return Cache[1826] ?? DecodeString(1826, 57755, 408);
        }

        public static string CachedText1827()
        {
            return Cache[1827] ?? DecodeString(1827, 58163, 6);
        }

        public static string CachedText1828()
        {
            return Cache[1828] ?? DecodeString(1828, 58169, 6);
        }

        public static string CachedText1829()
        {
            return Cache[1829] ?? DecodeString(1829, 58175, 4);
        }

        public static string CachedText1830()
        {
            return Cache[1830] ?? DecodeString(1830, 58179, 5);
        }

        public static string CachedText1831()
        {
            return Cache[1831] ?? DecodeString(1831, 58184, 5);
        }

        public static string CachedText1832()
        {
            return Cache[1832] ?? DecodeString(1832, 58189, 5);
        }

        public static string CachedText1833()
        {
            return Cache[1833] ?? DecodeString(1833, 58194, 5);
        }

        public static string CachedText1834()
        {
            return Cache[1834] ?? DecodeString(1834, 58199, 7);
        }

        public static string CachedText1835()
        {
            return Cache[1835] ?? DecodeString(1835, 58206, 6);
        }

        public static string CachedText1836()
        {
            return Cache[1836] ?? DecodeString(1836, 58212, 6);
        }

        public static string CachedText1837()
        {
            return Cache[1837] ?? DecodeString(1837, 58218, 6);
        }

        public static string CachedText1838()
        {
            return Cache[1838] ?? DecodeString(1838, 58224, 8);
        }

        public static string CachedText1839()
        {
            return Cache[1839] ?? DecodeString(1839, 58232, 7);
        }

        public static string CachedText1840()
        {
            return Cache[1840] ?? DecodeString(1840, 58239, 12);
        }

        public static string CachedText1841()
        {
            return Cache[1841] ?? DecodeString(1841, 58251, 165);
        }

        public static string CachedText1842()
        {
            return Cache[1842] ?? DecodeString(1842, 58416, 5);
        }

        public static string CachedText1843()
        {
            return Cache[1843] ?? DecodeString(1843, 58421, 4);
        }

        public static string CachedText1844()
        {
            return Cache[1844] ?? DecodeString(1844, 58425, 5);
        }

        public static string CachedText1845()
        {
            return Cache[1845] ?? DecodeString(1845, 58430, 11);
        }

        public static string CachedText1846()
        {
            return Cache[1846] ?? DecodeString(1846, 58441, 142);
        }

        public static string CachedText1847()
        {
            return Cache[1847] ?? DecodeString(1847, 58583, 9);
        }

        public static string CachedText1848()
        {
            return Cache[1848] ?? DecodeString(1848, 58592, 106);
        }

        public static string CachedText1849()
        {
            return Cache[1849] ?? DecodeString(1849, 58698, 9);
        }

        /// <summary>
        /// 58707 + 271 = 58978, the start of entry 1851.
        /// </summary>
        public static string CachedText1850()
        {
            return Cache[1850] ?? DecodeString(1850, 58707, 271);
        }

        public static string CachedText1851()
        {
            return Cache[1851] ?? DecodeString(1851, 58978, 4);
        }

        public static string CachedText1852()
        {
            return Cache[1852] ?? DecodeString(1852, 58982, 21);
        }

        /// <summary>
        /// Entry 1853 is 453 long starting at 59003. 59003 + 453 = 59456 is where entry 1854
        /// starts.
        /// </summary>
        public static string CachedText1853()
        {
            return Cache[1853] ?? DecodeString(1853, 59003, 453);
        }

        public static string CachedText1854()
        {
            return Cache[1854] ?? DecodeString(1854, 59456, 11);
        }

        /// <summary>
        /// 59467 + 335 = 59802, matching the offset for entry 1856.
        /// </summary>
        public static string CachedText1855()
        {
            return Cache[1855] ?? DecodeString(1855, 59467, 335);
        }

        public static string CachedText1856()
        {
            return Cache[1856] ?? DecodeString(1856, 59802, 7);
        }

        public static string CachedText1857()
        {
            return Cache[1857] ?? DecodeString(1857, 59809, 5);
        }

        public static string CachedText1858()
        {
            return Cache[1858] ?? DecodeString(1858, 59814, 56);
        }

        /// <summary>
        /// Entry 1859 is 1174 long starting at 59870. 59870 + 1174 = 61044 is the offset of entry
        /// 1860.
        /// </summary>
        public static string CachedText1859()
        {
            // The whole range 59870 to 61043 belongs to this entry, so a shorter length here would
            // cut the text off, not shift it.
            return Cache[1859] ?? DecodeString(1859, 59870, 1174);
        }

        public static string CachedText1860()
        {
            return Cache[1860] ?? DecodeString(1860, 61044, 12);
        }

        public static string CachedText1861()
        {
            return Cache[1861] ?? DecodeString(1861, 61056, 14);
        }

        public static string CachedText1862()
        {
            return Cache[1862] ?? DecodeString(1862, 61070, 12);
        }

        public static string CachedText1863()
        {
            return Cache[1863] ?? DecodeString(1863, 61082, 17);
        }

        public static string CachedText1864()
        {
            return Cache[1864] ?? DecodeString(1864, 61099, 15);
        }

        public static string CachedText1865()
        {
            return Cache[1865] ?? DecodeString(1865, 61114, 13);
        }

        public static string CachedText1866()
        {
            return Cache[1866] ?? DecodeString(1866, 61127, 12);
        }

        public static string CachedText1867()
        {
            return Cache[1867] ?? DecodeString(1867, 61139, 20);
        }

        public static string CachedText1868()
        {
            return Cache[1868] ?? DecodeString(1868, 61159, 20);
        }

        public static string CachedText1869()
        {
            return Cache[1869] ?? DecodeString(1869, 61179, 12);
        }

        public static string CachedText1870()
        {
            return Cache[1870] ?? DecodeString(1870, 61191, 10);
        }

        public static string CachedText1871()
        {
            return Cache[1871] ?? DecodeString(1871, 61201, 13);
        }

        /// <summary>
        /// 61214 + 326 = 61540, the start of entry 1873.
        /// </summary>
        public static string CachedText1872()
        {
            return Cache[1872] ?? DecodeString(1872, 61214, 326);
        }

        public static string CachedText1873()
        {
            return Cache[1873] ?? DecodeString(1873, 61540, 18);
        }

        public static string CachedText1874()
        {
            return Cache[1874] ?? DecodeString(1874, 61558, 9);
        }

        public static string CachedText1875()
        {
            return Cache[1875] ?? DecodeString(1875, 61567, 21);
        }

        public static string CachedText1876()
        {
            return Cache[1876] ?? DecodeString(1876, 61588, 3);
        }

        public static string CachedText1877()
        {
            return Cache[1877] ?? DecodeString(1877, 61591, 71);
        }

        public static string CachedText1878()
        {
            return Cache[1878] ?? DecodeString(1878, 61662, 8);
        }

        public static string CachedText1879()
        {
            return Cache[1879] ?? DecodeString(1879, 61670, 54);
        }

        /// <summary>
        /// From here on, most odd-numbered entries have length 5 and alternate with entries of
        /// varying length. Each 5-long entry still moves the next offset by exactly 5.
        /// </summary>
        public static string CachedText1880()
        {
            return Cache[1880] ?? DecodeString(1880, 61724, 4);
        }

        /// <summary>
        /// 61728 + 5 = 61733, the start of entry 1882.
        /// </summary>
        public static string CachedText1881()
        {
            return Cache[1881] ?? DecodeString(1881, 61728, 5);
        }

        public static string CachedText1882()
        {
            return Cache[1882] ?? DecodeString(1882, 61733, 14);
        }

        /// <summary>
        /// 61747 + 5 = 61752. Entry 1884 then runs 18 places, to just before 61770.
        /// </summary>
        public static string CachedText1883()
        {
            return Cache[1883] ?? DecodeString(1883, 61747, 5);
        }

        public static string CachedText1884()
        {
            return Cache[1884] ?? DecodeString(1884, 61752, 18);
        }

        /// <summary>
        /// In this run the 5-long entries sit at 61770, 61787, 61798 and so on. Their spacing
        /// depends on the lengths of the entries between them.
        /// </summary>
        public static string CachedText1885()
        {
            return Cache[1885] ?? DecodeString(1885, 61770, 5);
        }

        public static string CachedText1886()
        {
            return Cache[1886] ?? DecodeString(1886, 61775, 12);
        }

        public static string CachedText1887()
        {
            return Cache[1887] ?? DecodeString(1887, 61787, 5);
        }

        public static string CachedText1888()
        {
            return Cache[1888] ?? DecodeString(1888, 61792, 6);
        }

        public static string CachedText1889()
        {
            return Cache[1889] ?? DecodeString(1889, 61798, 5);
        }

        public static string CachedText1890()
        {
            return Cache[1890] ?? DecodeString(1890, 61803, 14);
        }

        public static string CachedText1891()
        {
            return Cache[1891] ?? DecodeString(1891, 61817, 5);
        }

        public static string CachedText1892()
        {
            return Cache[1892] ?? DecodeString(1892, 61822, 13);
        }

        public static string CachedText1893()
        {
            return Cache[1893] ?? DecodeString(1893, 61835, 5);
        }

        public static string CachedText1894()
        {
            return Cache[1894] ?? DecodeString(1894, 61840, 8);
        }

        public static string CachedText1895()
        {
            return Cache[1895] ?? DecodeString(1895, 61848, 5);
        }

        public static string CachedText1896()
        {
            return Cache[1896] ?? DecodeString(1896, 61853, 6);
        }

        public static string CachedText1897()
        {
            return Cache[1897] ?? DecodeString(1897, 61859, 5);
        }

        public static string CachedText1898()
        {
            return Cache[1898] ?? DecodeString(1898, 61864, 7);
        }

        public static string CachedText1899()
        {
            return Cache[1899] ?? DecodeString(1899, 61871, 5);
        }

        public static string CachedText1900()
        {
            return Cache[1900] ?? DecodeString(1900, 61876, 14);
        }

        public static string CachedText1901()
        {
            return Cache[1901] ?? DecodeString(1901, 61890, 5);
        }

        public static string CachedText1902()
        {
            return Cache[1902] ?? DecodeString(1902, 61895, 12);
        }

        public static string CachedText1903()
        {
            return Cache[1903] ?? DecodeString(1903, 61907, 5);
        }

        /// <summary>
        /// Entry 1904 is 22 long from 61912. 61912 + 22 = 61934 is the start of entry 1905.
        /// </summary>
        public static string CachedText1904()
        {
            return Cache[1904] ?? DecodeString(1904, 61912, 22);
        }

        public static string CachedText1905()
        {
            return Cache[1905] ?? DecodeString(1905, 61934, 5);
        }

        public static string CachedText1906()
        {
            return Cache[1906] ?? DecodeString(1906, 61939, 13);
        }

        public static string CachedText1907()
        {
            return Cache[1907] ?? DecodeString(1907, 61952, 5);
        }

        public static string CachedText1908()
        {
            return Cache[1908] ?? DecodeString(1908, 61957, 18);
        }

        public static string CachedText1909()
        {
            return Cache[1909] ?? DecodeString(1909, 61975, 5);
        }

        public static string CachedText1910()
        {
            return Cache[1910] ?? DecodeString(1910, 61980, 9);
        }

        public static string CachedText1911()
        {
            return Cache[1911] ?? DecodeString(1911, 61989, 5);
        }

        /// <summary>
        /// 61994 + 23 = 62017, the start of entry 1913.
        /// </summary>
        public static string CachedText1912()
        {
            return Cache[1912] ?? DecodeString(1912, 61994, 23);
        }

        public static string CachedText1913()
        {
            return Cache[1913] ?? DecodeString(1913, 62017, 5);
        }

        public static string CachedText1914()
        {
            return Cache[1914] ?? DecodeString(1914, 62022, 9);
        }

        public static string CachedText1915()
        {
            return Cache[1915] ?? DecodeString(1915, 62031, 5);
        }

        public static string CachedText1916()
        {
            return Cache[1916] ?? DecodeString(1916, 62036, 7);
        }

        public static string CachedText1917()
        {
            return Cache[1917] ?? DecodeString(1917, 62043, 5);
        }

        public static string CachedText1918()
        {
            return Cache[1918] ?? DecodeString(1918, 62048, 8);
        }

        public static string CachedText1919()
        {
            return Cache[1919] ?? DecodeString(1919, 62056, 5);
        }

        public static string CachedText1920()
        {
            return Cache[1920] ?? DecodeString(1920, 62061, 18);
        }

        public static string CachedText1921()
        {
            return Cache[1921] ?? DecodeString(1921, 62079, 5);
        }

        public static string CachedText1922()
        {
            return Cache[1922] ?? DecodeString(1922, 62084, 20);
        }

        public static string CachedText1923()
        {
            return Cache[1923] ?? DecodeString(1923, 62104, 5);
        }

        public static string CachedText1924()
        {
            return Cache[1924] ?? DecodeString(1924, 62109, 19);
        }

        public static string CachedText1925()
        {
            return Cache[1925] ?? DecodeString(1925, 62128, 5);
        }

        public static string CachedText1926()
        {
            return Cache[1926] ?? DecodeString(1926, 62133, 16);
        }

        public static string CachedText1927()
        {
            return Cache[1927] ?? DecodeString(1927, 62149, 5);
        }

        public static string CachedText1928()
        {
            return Cache[1928] ?? DecodeString(1928, 62154, 18);
        }

        public static string CachedText1929()
        {
            return Cache[1929] ?? DecodeString(1929, 62172, 5);
        }

        public static string CachedText1930()
        {
            return Cache[1930] ?? DecodeString(1930, 62177, 10);
        }

        public static string CachedText1931()
        {
            return Cache[1931] ?? DecodeString(1931, 62187, 5);
        }

        public static string CachedText1932()
        {
            return Cache[1932] ?? DecodeString(1932, 62192, 6);
        }

        public static string CachedText1933()
        {
            return Cache[1933] ?? DecodeString(1933, 62198, 5);
        }

        public static string CachedText1934()
        {
            return Cache[1934] ?? DecodeString(1934, 62203, 6);
        }

        public static string CachedText1935()
        {
            return Cache[1935] ?? DecodeString(1935, 62209, 5);
        }

        public static string CachedText1936()
        {
            return Cache[1936] ?? DecodeString(1936, 62214, 9);
        }

        public static string CachedText1937()
        {
            return Cache[1937] ?? DecodeString(1937, 62223, 5);
        }

        public static string CachedText1938()
        {
            return Cache[1938] ?? DecodeString(1938, 62228, 7);
        }

        public static string CachedText1939()
        {
            return Cache[1939] ?? DecodeString(1939, 62235, 5);
        }

        public static string CachedText1940()
        {
            return Cache[1940] ?? DecodeString(1940, 62240, 7);
        }

        public static string CachedText1941()
        {
            return Cache[1941] ?? DecodeString(1941, 62247, 5);
        }

        public static string CachedText1942()
        {
            return Cache[1942] ?? DecodeString(1942, 62252, 9);
        }

        public static string CachedText1943()
        {
            return Cache[1943] ?? DecodeString(1943, 62261, 5);
        }

        public static string CachedText1944()
        {
            return Cache[1944] ?? DecodeString(1944, 62266, 6);
        }

        public static string CachedText1945()
        {
            return Cache[1945] ?? DecodeString(1945, 62272, 5);
        }

        /// <summary>
        /// Entries 1945, 1946 and 1947 are all 5 long. Their offsets step by 5: 62272, 62277,
        /// 62282.
        /// </summary>
        public static string CachedText1946()
        {
            return Cache[1946] ?? DecodeString(1946, 62277, 5);
        }

        public static string CachedText1947()
        {
            return Cache[1947] ?? DecodeString(1947, 62282, 5);
        }

        public static string CachedText1948()
        {
            return Cache[1948] ?? DecodeString(1948, 62287, 8);
        }

        public static string CachedText1949()
        {
            return Cache[1949] ?? DecodeString(1949, 62295, 5);
        }

        public static string CachedText1950()
        {
            return Cache[1950] ?? DecodeString(1950, 62300, 10);
        }

        public static string CachedText1951()
        {
            return Cache[1951] ?? DecodeString(1951, 62310, 5);
        }

        public static string CachedText1952()
        {
            return Cache[1952] ?? DecodeString(1952, 62315, 7);
        }

        public static string CachedText1953()
        {
            return Cache[1953] ?? DecodeString(1953, 62322, 5);
        }

        /// <summary>
        /// Entry 1954 is 4 long, breaking the run of 5s. 62327 + 4 = 62331 is where entry 1955
        /// begins.
        /// </summary>
        public static string CachedText1954()
        {
            return Cache[1954] ?? DecodeString(1954, 62327, 4);
        }

        public static string CachedText1955()
        {
            return Cache[1955] ?? DecodeString(1955, 62331, 5);
        }

        public static string CachedText1956()
        {
            return Cache[1956] ?? DecodeString(1956, 62336, 7);
        }

        public static string CachedText1957()
        {
            return Cache[1957] ?? DecodeString(1957, 62343, 5);
        }

        public static string CachedText1958()
        {
            return Cache[1958] ?? DecodeString(1958, 62348, 17);
        }

        public static string CachedText1959()
        {
            return Cache[1959] ?? DecodeString(1959, 62365, 5);
        }

        public static string CachedText1960()
        {
            return Cache[1960] ?? DecodeString(1960, 62370, 10);
        }

        public static string CachedText1961()
        {
            return Cache[1961] ?? DecodeString(1961, 62380, 5);
        }

        public static string CachedText1962()
        {
            return Cache[1962] ?? DecodeString(1962, 62385, 16);
        }

        public static string CachedText1963()
        {
            return Cache[1963] ?? DecodeString(1963, 62401, 5);
        }

        public static string CachedText1964()
        {
            return Cache[1964] ?? DecodeString(1964, 62406, 8);
        }

        public static string CachedText1965()
        {
            return Cache[1965] ?? DecodeString(1965, 62414, 5);
        }

        public static string CachedText1966()
        {
            return Cache[1966] ?? DecodeString(1966, 62419, 12);
        }

        public static string CachedText1967()
        {
            return Cache[1967] ?? DecodeString(1967, 62431, 5);
        }

        public static string CachedText1968()
        {
            return Cache[1968] ?? DecodeString(1968, 62436, 10);
        }

        public static string CachedText1969()
        {
            return Cache[1969] ?? DecodeString(1969, 62446, 5);
        }

        public static string CachedText1970()
        {
            return Cache[1970] ?? DecodeString(1970, 62451, 10);
        }

        public static string CachedText1971()
        {
            return Cache[1971] ?? DecodeString(1971, 62461, 5);
        }

        public static string CachedText1972()
        {
            return Cache[1972] ?? DecodeString(1972, 62466, 17);
        }

        public static string CachedText1973()
        {
            return Cache[1973] ?? DecodeString(1973, 62483, 5);
        }

        public static string CachedText1974()
        {
            return Cache[1974] ?? DecodeString(1974, 62488, 13);
        }

        public static string CachedText1975()
        {
            return Cache[1975] ?? DecodeString(1975, 62501, 5);
        }

        public static string CachedText1976()
        {
            return Cache[1976] ?? DecodeString(1976, 62506, 8);
        }

        public static string CachedText1977()
        {
            return Cache[1977] ?? DecodeString(1977, 62514, 5);
        }

        public static string CachedText1978()
        {
            return Cache[1978] ?? DecodeString(1978, 62519, 8);
        }

        public static string CachedText1979()
        {
            return Cache[1979] ?? DecodeString(1979, 62527, 5);
        }

        public static string CachedText1980()
        {
            return Cache[1980] ?? DecodeString(1980, 62532, 12);
        }

        public static string CachedText1981()
        {
            return Cache[1981] ?? DecodeString(1981, 62544, 5);
        }

        /// <summary>
        /// Entries 1981 to 1983 are each 5 long, at 62544, 62549 and 62554. Entry 1984 follows at
        /// 62559.
        /// </summary>
        public static string CachedText1982()
        {
            return Cache[1982] ?? DecodeString(1982, 62549, 5);
        }

        public static string CachedText1983()
        {
            return Cache[1983] ?? DecodeString(1983, 62554, 5);
        }

        public static string CachedText1984()
        {
            return Cache[1984] ?? DecodeString(1984, 62559, 12);
        }

        public static string CachedText1985()
        {
            return Cache[1985] ?? DecodeString(1985, 62571, 5);
        }

        public static string CachedText1986()
        {
            return Cache[1986] ?? DecodeString(1986, 62576, 6);
        }

        public static string CachedText1987()
        {
            return Cache[1987] ?? DecodeString(1987, 62582, 5);
        }

        public static string CachedText1988()
        {
            return Cache[1988] ?? DecodeString(1988, 62587, 13);
        }

        public static string CachedText1989()
        {
            return Cache[1989] ?? DecodeString(1989, 62600, 5);
        }

        public static string CachedText1990()
        {
            return Cache[1990] ?? DecodeString(1990, 62605, 9);
        }

        public static string CachedText1991()
        {
            return Cache[1991] ?? DecodeString(1991, 62614, 5);
        }

        /// <summary>
        /// Three 5-long entries in a row again: 62614, 62619, 62624. Entry 1994 then starts at
        /// 62629.
        /// </summary>
        public static string CachedText1992()
        {
            return Cache[1992] ?? DecodeString(1992, 62619, 5);
        }

        public static string CachedText1993()
        {
            return Cache[1993] ?? DecodeString(1993, 62624, 5);
        }

        public static string CachedText1994()
        {
            return Cache[1994] ?? DecodeString(1994, 62629, 10);
        }

        public static string CachedText1995()
        {
            return Cache[1995] ?? DecodeString(1995, 62639, 5);
        }

        public static string CachedText1996()
        {
            return Cache[1996] ?? DecodeString(1996, 62644, 18);
        }

        public static string CachedText1997()
        {
            return Cache[1997] ?? DecodeString(1997, 62662, 5);
        }

        public static string CachedText1998()
        {
            return Cache[1998] ?? DecodeString(1998, 62667, 11);
        }

        public static string CachedText1999()
        {
            return Cache[1999] ?? DecodeString(1999, 62678, 5);
        }

        public static string CachedText2000()
        {
            return Cache[2000] ?? DecodeString(2000, 62683, 15);
        }

        public static string CachedText2001()
        {
            return Cache[2001] ?? DecodeString(2001, 62698, 5);
        }

        public static string CachedText2002()
        {
            return Cache[2002] ?? DecodeString(2002, 62703, 16);
        }

        public static string CachedText2003()
        {
            return Cache[2003] ?? DecodeString(2003, 62719, 5);
        }

        public static string CachedText2004()
        {
            return Cache[2004] ?? DecodeString(2004, 62724, 21);
        }

        public static string CachedText2005()
        {
            return Cache[2005] ?? DecodeString(2005, 62745, 5);
        }

        public static string CachedText2006()
        {
            return Cache[2006] ?? DecodeString(2006, 62750, 12);
        }

        public static string CachedText2007()
        {
            return Cache[2007] ?? DecodeString(2007, 62762, 5);
        }

        public static string CachedText2008()
        {
            return Cache[2008] ?? DecodeString(2008, 62767, 21);
        }

        public static string CachedText2009()
        {
            return Cache[2009] ?? DecodeString(2009, 62788, 5);
        }

        public static string CachedText2010()
        {
            return Cache[2010] ?? DecodeString(2010, 62793, 20);
        }

        public static string CachedText2011()
        {
            return Cache[2011] ?? DecodeString(2011, 62813, 5);
        }

        public static string CachedText2012()
        {
            return Cache[2012] ?? DecodeString(2012, 62818, 19);
        }

        public static string CachedText2013()
        {
            return Cache[2013] ?? DecodeString(2013, 62837, 5);
        }

        public static string CachedText2014()
        {
            return Cache[2014] ?? DecodeString(2014, 62842, 10);
        }

        public static string CachedText2015()
        {
            return Cache[2015] ?? DecodeString(2015, 62852, 5);
        }

        public static string CachedText2016()
        {
            return Cache[2016] ?? DecodeString(2016, 62857, 18);
        }

        public static string CachedText2017()
        {
            return Cache[2017] ?? DecodeString(2017, 62875, 5);
        }

        public static string CachedText2018()
        {
            return Cache[2018] ?? DecodeString(2018, 62880, 9);
        }

        public static string CachedText2019()
        {
            return Cache[2019] ?? DecodeString(2019, 62889, 5);
        }

        /// <summary>
        /// Entries 2019 to 2021 are 5 long at 62889, 62894 and 62899. Entry 2022 starts at 62904.
        /// </summary>
        public static string CachedText2020()
        {
            return Cache[2020] ?? DecodeString(2020, 62894, 5);
        }

        public static string CachedText2021()
        {
            return Cache[2021] ?? DecodeString(2021, 62899, 5);
        }

        public static string CachedText2022()
        {
            return Cache[2022] ?? DecodeString(2022, 62904, 11);
        }

        public static string CachedText2023()
        {
            return Cache[2023] ?? DecodeString(2023, 62915, 5);
        }

        /// <summary>
        /// Entry 2024 is 23 long from 62920. 62920 + 23 = 62943 is the offset of entry 2025.
        /// </summary>
        public static string CachedText2024()
        {
            return Cache[2024] ?? DecodeString(2024, 62920, 23);
        }

        public static string CachedText2025()
        {
            return Cache[2025] ?? DecodeString(2025, 62943, 5);
        }

        /// <summary>
        /// 62943 + 5 = 62948 and 62948 + 5 = 62953, so entries 2025 to 2027 are adjacent 5-long
        /// ranges.
        /// </summary>
        public static string CachedText2026()
        {
            return Cache[2026] ?? DecodeString(2026, 62948, 5);
        }

        public static string CachedText2027()
        {
            return Cache[2027] ?? DecodeString(2027, 62953, 5);
        }

        public static string CachedText2028()
        {
            return Cache[2028] ?? DecodeString(2028, 62958, 10);
        }

        public static string CachedText2029()
        {
            return Cache[2029] ?? DecodeString(2029, 62968, 5);
        }

        public static string CachedText2030()
        {
            return Cache[2030] ?? DecodeString(2030, 62973, 12);
        }

        public static string CachedText2031()
        {
            return Cache[2031] ?? DecodeString(2031, 62985, 5);
        }

        public static string CachedText2032()
        {
            return Cache[2032] ?? DecodeString(2032, 62990, 10);
        }

        public static string CachedText2033()
        {
            return Cache[2033] ?? DecodeString(2033, 63000, 5);
        }

        /// <summary>
        /// From entry 2034 the short entries are 7 long, not 5. 63005 + 7 = 63012 is the start of
        /// entry 2035.
        /// </summary>
        public static string CachedText2034()
        {
            return Cache[2034] ?? DecodeString(2034, 63005, 7);
        }

        public static string CachedText2035()
        {
            return Cache[2035] ?? DecodeString(2035, 63012, 7);
        }

        public static string CachedText2036()
        {
            return Cache[2036] ?? DecodeString(2036, 63019, 13);
        }

        public static string CachedText2037()
        {
            return Cache[2037] ?? DecodeString(2037, 63032, 7);
        }

        /// <summary>
        /// Entry 2038 is 24 long from 63039. 63039 + 24 = 63063 is where entry 2039 begins.
        /// </summary>
        public static string CachedText2038()
        {
            return Cache[2038] ?? DecodeString(2038, 63039, 24);
        }

        public static string CachedText2039()
        {
            return Cache[2039] ?? DecodeString(2039, 63063, 7);
        }

        public static string CachedText2040()
        {
            return Cache[2040] ?? DecodeString(2040, 63070, 13);
        }

        public static string CachedText2041()
        {
            return Cache[2041] ?? DecodeString(2041, 63083, 7);
        }

        /// <summary>
        /// This is the highest index in this part. Cache has to accept index 2042, and the range
        /// ends before 63090 + 7 = 63097.
        /// </summary>
        public static string CachedText2042()
        {
            // No lock is taken around the null check and the decode. Two first calls at the same
            // time can therefore both reach DecodeString for slot 2042.
            return Cache[2042] ?? DecodeString(2042, 63090, 7);
        }
    }
}
