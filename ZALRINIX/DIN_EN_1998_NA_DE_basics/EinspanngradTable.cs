/*
 * Computes a factor for one floor of a wall in a building of one to five floors by linear
 * interpolation in five fixed coefficient tables. The static constructor fills the tables once.
 * GetValue picks the table by floor count, then two rows that bracket mwpb among the nodes 0.2, 1,
 * 2 and 3. From each row it takes two coefficient pairs that bracket wallLength among the nodes 1,
 * 2, 3, 4, 6 and 8. Each pair gives f_1 * fl + f_2 + (E*t/1750 - 1) * fs; these values are
 * interpolated over wallLength and then over mwpb. Inputs outside the node ranges are held at the
 * end nodes, and any exception gives NaN.
 */
using System;
using System.Collections.Generic;
namespace ZALRINIX
{
    public static class EinspanngradTable
    {
        /// <summary>
        /// table_n holds the rows for a building of n floors: 4 * n rows, grouped by mwpb node
        /// (0.2, 1, 2, 3), and by floor starting at 1 inside each group.
        /// </summary>
        static List<ES_TableRow> table_1;
        static List<ES_TableRow> table_2;
        static List<ES_TableRow> table_3;
        static List<ES_TableRow> table_4;
        static List<ES_TableRow> table_5;

        /// <summary>
        /// Конструктор для заполнения таблиц
        /// * 0.2 3 - 0 0 0 ... 3 2 1 0 ... 4 3 2 1 0
        /// * 0.2 2 - 0 0 0 ...............   3 2 1 0
        /// * 0.2 1 - 0 0 0 ...........................
        /// * 1   1 - 1 1 1 ...................   3 2 1
        /// * 2   1 - 2 2 2 ...........   4 3 2 1
        /// * 3   1 - 3 3 3 ...   5 4 3 2 1
        /// </summary>
        static EinspanngradTable()
        {
            // The lists are built once at type initialization and shared by every GetValue call.
            // GetValue finds rows only by position, so the row order described above must be kept
            // when rows are edited or added.
            table_1 = new List<ES_TableRow>();
            table_2 = new List<ES_TableRow>();
            table_3 = new List<ES_TableRow>();
            table_4 = new List<ES_TableRow>();
            table_5 = new List<ES_TableRow>();
            // An exception while filling is swallowed, so type initialization itself never fails
            // from here.
            try
            {
                table_1.Clear(); table_2.Clear(); table_3.Clear(); table_4.Clear(); table_5.Clear();

                // (mwpb, floor,   1_1,   1_2,   2_1,   2_2,    3_1,   3_2,    4_1,   4_2,     6_1,    6_2,     8_1,   8_2,    fs)
                // 1
                table_1.Add(new ES_TableRow(0.2, 1,  0.023, 0.857, 0.009, 0.962,  0.006, 0.978,  0.004,  0.987,  0.006,  0.981,  0.007,  0.978,  0.0128));
                // table_1 has a single floor, so each mwpb group is one row and the row index
                // equals the group number (0 to 3).
                table_1.Add(new ES_TableRow(  1, 1,  0.024, 0.519, 0.023, 0.619,  0.027, 0.661, -0.025,  0.902, -0.020,  0.907, -0.046,  1.056,  0.0128));
                table_1.Add(new ES_TableRow(  2, 1,  0.045, 0.461, 0.033, 0.704,  0.090, 0.564,  0.076,  0.655,  0.039,  0.846,  0.028,  0.910,  0.0128));
                table_1.Add(new ES_TableRow(  3, 1,  0.037, 0.508, 0.088, 0.515,  0.074, 0.656,  0.057,  0.763,  0.032,  0.892,  0.025,  0.925,  0.0128));

                // 2
                table_2.Add(new ES_TableRow(0.2, 1, -0.218, 1.451, 0.044, 1.457,  0.025, 1.565,  0.018, 1.604,  0.011, 1.639,  0.008, 1.650,  0.0387));
                // In every table the last value, fs, depends only on the floor and repeats
                // unchanged in all four mwpb groups; for example, floor 2 of table_2 always has
                // 0.0199.
                table_2.Add(new ES_TableRow(0.2, 2, -0.123, 0.958, 0.026, 0.860,  0.016, 0.928,  0.012, 0.951,  0.007, 0.975,  0.005, 0.983,  0.0199));
                table_2.Add(new ES_TableRow(  1, 1,  0.150, 0.367, 0.166, 0.758,  0.142, 1.043,  0.116, 1.211,  0.077, 1.426,  0.053, 1.543,  0.0387));
                table_2.Add(new ES_TableRow(  1, 2,  0.031, 0.327, 0.049, 0.553,  0.063, 0.651,  0.062, 0.708,  0.046, 0.824,  0.039, 0.867,  0.0199));
                table_2.Add(new ES_TableRow(  2, 1,  0.095, 0.447, 0.149, 0.742,  0.134, 1.024,  0.115, 1.187,  0.061, 1.473,  0.056, 1.511,  0.0387));
                table_2.Add(new ES_TableRow(  2, 2,  0.005, 0.368, 0.059, 0.440,  0.075, 0.549,  0.074, 0.632,  0.043, 0.821,  0.041, 0.845,  0.0199));
                table_2.Add(new ES_TableRow(  3, 1,  0.056, 0.534, 0.122, 0.752,  0.126, 0.990,  0.114, 1.146,  0.088, 1.335,  0.070, 1.438,  0.0387));
                table_2.Add(new ES_TableRow(  3, 2, -0.057, 0.596, 0.040, 0.445,  0.061, 0.552,  0.063, 0.638,  0.052, 0.761,  0.047, 0.809,  0.0199));

                // 3
                table_3.Add(new ES_TableRow(0.2, 1, -0.099, 1.042, 0.1000, 1.814, 0.061, 2.062,  0.042, 2.165,  0.026, 2.246,  0.019, 2.282,  0.0595));
                table_3.Add(new ES_TableRow(0.2, 2, -0.126, 0.929, 0.0780, 1.171, 0.049, 1.370,  0.034, 1.454,  0.021, 1.521,  0.015, 1.552,  0.0387));
                table_3.Add(new ES_TableRow(0.2, 3, -0.162, 0.844, 0.0470, 0.709, 0.031, 0.841,  0.022, 0.895,  0.015, 0.935,  0.010, 0.961,  0.0195));

                // The mwpb = 1 group of table_3 starts at index 1 * maxFloors + 0 = 3; the groups
                // for 2 and 3 start at indices 6 and 9.
                table_3.Add(new ES_TableRow(  1, 1,  0.130, 0.517, 0.2140, 0.997, 0.201, 1.376,  0.176, 1.618,  0.132, 1.896,  0.102, 2.047,  0.0595));
                table_3.Add(new ES_TableRow(  1, 2,  0.003, 0.528, 0.1320, 0.584, 0.143, 0.823,  0.132, 0.996,  0.099, 1.224,  0.076, 1.350,  0.0387));
                table_3.Add(new ES_TableRow(  1, 3, -0.054, 0.388, 0.0240, 0.453, 0.056, 0.561,  0.071, 0.611,  0.066, 0.713,  0.045, 0.822,  0.0195));

                table_3.Add(new ES_TableRow(  2, 1,  0.082, 0.547, 0.1900, 0.773, 0.201, 1.160,  0.188, 1.428,  0.157, 1.721,  0.129, 1.892,  0.0595));
                table_3.Add(new ES_TableRow(  2, 2, -0.013, 0.547, 0.1020, 0.445, 0.136, 0.663,  0.134, 0.862,  0.115, 1.092,  0.095, 1.232,  0.0387));
                table_3.Add(new ES_TableRow(  2, 3, -0.104, 0.735, -0.007, 0.373, 0.048, 0.432,  0.060, 0.546,  0.060, 0.680,  0.050, 0.768,  0.0195));

                table_3.Add(new ES_TableRow(  3, 1,  0.058, 0.524, 0.1590, 0.753, 0.184, 1.091,  0.202, 1.277,  0.169, 1.614,  0.148, 1.773,  0.0595));
                table_3.Add(new ES_TableRow(  3, 2, -0.019, 0.547, 0.0740, 0.453, 0.120, 0.612,  0.144, 0.737,  0.126, 1.001,  0.109, 1.139,  0.0387));
                table_3.Add(new ES_TableRow(  3, 3, -0.047, 0.629, -0.021, 0.362, 0.037, 0.381,  0.068, 0.441,  0.066, 0.611,  0.057, 0.706,  0.0195));

                // 4
                table_4.Add(new ES_TableRow(0.2, 1, -0.111, 1.589, -0.1780, 2.748,  0.108, 2.486,  0.077, 2.670,  0.047, 2.826,  0.034, 2.888,  0.0794));
                table_4.Add(new ES_TableRow(0.2, 2, -0.091, 1.034, -0.1410, 1.957,  0.094, 1.760,  0.067, 1.922,  0.041, 2.060,  0.030, 2.115,  0.0571));
                table_4.Add(new ES_TableRow(0.2, 3, -0.099, 0.670, -0.1260, 1.362,  0.074, 1.189,  0.053, 1.320,  0.033, 1.431,  0.025, 1.475,  0.0364));
                table_4.Add(new ES_TableRow(0.2, 4, -0.091, 0.410, -0.1280, 0.912,  0.046, 0.733,  0.035, 0.821,  0.023, 0.893,  0.019, 0.920,  0.0177));

                // In table_4 the groups start at indices 0, 4, 8 and 12, so floor 3 of the mwpb =
                // 2 group is index 2 * 4 + 2 = 10.
                table_4.Add(new ES_TableRow(  1, 1,  0.144, 0.596, 0.2650, 1.100, 0.276, 1.561,  0.251, 1.883,  0.195, 2.290,  0.147, 2.552,  0.0794));
                table_4.Add(new ES_TableRow(  1, 2,  0.050, 0.451, 0.1920, 0.615, 0.220, 0.958,  0.205, 1.222,  0.162, 1.569,  0.124, 1.788,  0.0571));
                table_4.Add(new ES_TableRow(  1, 3, -0.022, 0.401, 0.1100, 0.355, 0.160, 0.541,  0.150, 0.762,  0.121, 1.034,  0.102, 1.175,  0.0364));
                table_4.Add(new ES_TableRow(  1, 4, -0.069, 0.294, 0.0000, 0.294, 0.056, 0.395,  0.062, 0.527,  0.058, 0.682,  0.081, 0.640,  0.0177));

                table_4.Add(new ES_TableRow(  2, 1,  0.095, 0.548, 0.2180, 0.882, 0.270, 1.251,  0.280, 1.536,  0.249, 1.942,  0.213, 2.196,  0.0794));
                table_4.Add(new ES_TableRow(  2, 2,  0.009, 0.518, 0.1320, 0.523, 0.203, 0.725,  0.223, 0.942,  0.204, 1.283,  0.173, 1.512,  0.0571));
                table_4.Add(new ES_TableRow(  2, 3, -0.051, 0.580, 0.0480, 0.341, 0.130, 0.402,  0.157, 0.549,  0.147, 0.823,  0.127, 1.002,  0.0364));
                table_4.Add(new ES_TableRow(  2, 4, -0.090, 0.704, -0.044, 0.258, 0.029, 0.276,  0.054, 0.397,  0.065, 0.559,  0.055, 0.685,  0.0177));

                table_4.Add(new ES_TableRow(  3, 1,  0.079, 0.518, 0.1830, 0.831, 0.256, 1.109,  0.270, 1.400,  0.263, 1.781,  0.234, 2.042,  0.0794));
                table_4.Add(new ES_TableRow(  3, 2,  0.007, 0.499, 0.1010, 0.503, 0.183, 0.635,  0.210, 0.837,  0.213, 1.150,  0.190, 1.379,  0.0571));
                table_4.Add(new ES_TableRow(  3, 3, -0.053, 0.620, 0.0150, 0.378, 0.102, 0.372,  0.140, 0.484,  0.152, 0.722,  0.139, 0.898,  0.0364));
                table_4.Add(new ES_TableRow(  3, 4, -0.075, 0.680, -0.080, 0.358, 0.000, 0.282,  0.040, 0.339,  0.061, 0.504,  0.061, 0.612,  0.0177));

                // 5
                table_5.Add(new ES_TableRow(0.2, 1, -0.034, 1.245, -0.201, 2.822, -0.185, 3.528,  0.118, 3.13,   0.074, 3.375,  0.053, 3.478,  0.0912));
                table_5.Add(new ES_TableRow(0.2, 2, -0.037, 0.830, -0.158, 2.065, -0.148, 2.677,  0.107, 2.356,  0.067, 2.581,  0.048, 2.676,  0.0701));
                table_5.Add(new ES_TableRow(0.2, 3, -0.060, 0.560, -0.138, 1.498, -0.126, 1.995,  0.091, 1.727,  0.057, 1.921,  0.041, 2.003,  0.0485));
                table_5.Add(new ES_TableRow(0.2, 4, -0.089, 0.365, -0.127, 1.046, -0.107, 1.406,  0.074, 1.185,  0.047, 1.344,  0.035, 1.411,  0.0279));
                table_5.Add(new ES_TableRow(0.2, 5, -0.056, 0.226, -0.103, 0.734, -0.083, 0.893,  0.047, 0.736,  0.032, 0.843,  0.025, 0.886,  0.0146));

                // In table_5 the groups start at indices 0, 5, 10 and 15.
                table_5.Add(new ES_TableRow( 1, 1,  0.151, 0.615, 0.302, 1.158, 0.338, 1.684,  0.333, 2.045,  0.278, 2.565,  0.228, 2.880,  0.0912));
                table_5.Add(new ES_TableRow( 1, 2,  0.057, 0.483, 0.223, 0.686, 0.280, 1.062,  0.286, 1.361,  0.238, 1.838,  0.196, 2.120,  0.0701));
                table_5.Add(new ES_TableRow( 1, 3, -0.019, 0.479, 0.142, 0.406, 0.213, 0.646,  0.226, 0.889,  0.191, 1.293,  0.160, 1.521,  0.0485));
                table_5.Add(new ES_TableRow( 1, 4, -0.069, 0.425, 0.060, 0.223, 0.139, 0.358,  0.156, 0.553,  0.140, 0.851,  0.117, 1.038,  0.0279));
                table_5.Add(new ES_TableRow( 1, 5, -0.063, 0.254, -0.054, 0.260, 0.029, 0.268,  0.044, 0.444,  0.054, 0.612,  0.050, 0.712,  0.0146));

                table_5.Add(new ES_TableRow( 2, 1,  0.096, 0.564, 0.236, 0.921, 0.326, 1.277,  0.349, 1.629,  0.336, 2.115,  0.302, 2.436,  0.0912));
                table_5.Add(new ES_TableRow( 2, 2,  0.022, 0.498, 0.151, 0.555, 0.254, 0.758,  0.288, 1.026,  0.288, 1.438,  0.257, 1.739,  0.0701));
                table_5.Add(new ES_TableRow( 2, 3, -0.036, 0.569, 0.064, 0.391, 0.174, 0.450,  0.218, 0.624,  0.229, 0.957,  0.206, 1.213,  0.0485));
                table_5.Add(new ES_TableRow( 2, 4, -0.067, 0.618, -0.024, 0.32, 0.089, 0.254,  0.138, 0.364,  0.162, 0.599,  0.150, 0.797,  0.0279));
                table_5.Add(new ES_TableRow( 2, 5, -0.055, 0.589, -0.068, 0.277, -0.028, 0.25,  0.013, 0.341,  0.053, 0.473,  0.057, 0.586,  0.0146));

                table_5.Add(new ES_TableRow( 3, 1,  0.077, 0.530, 0.196, 0.861, 0.301, 1.124,  0.335, 1.434,  0.353, 1.888,  0.327, 2.224,  0.0912));
                table_5.Add(new ES_TableRow( 3, 2,  0.013, 0.491, 0.111, 0.548, 0.224, 0.656,  0.268, 0.878,  0.299, 1.247,  0.278, 1.553,  0.0701));
                table_5.Add(new ES_TableRow( 3, 3, -0.031, 0.562, 0.023, 0.452, 0.137, 0.411,  0.193, 0.529,  0.236, 0.797,  0.225, 1.049,  0.0485));
                table_5.Add(new ES_TableRow( 3, 4, -0.050, 0.612, -0.061, 0.419, 0.051, 0.259,  0.109, 0.308,  0.161, 0.487,  0.157, 0.684,  0.0279));
                table_5.Add(new ES_TableRow( 3, 5, -0.059, 0.661, -0.094, 0.383, -0.057, 0.269, -0.015, 0.309,  0.041, 0.422,  0.054, 0.533,  0.0146));
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Определение множителя нагрузки
        /// </summary>
        /// <param name="wallLength">длина боковой  стены (m)</param>
        /// <param name="mwpb">масса стены</param>
        /// <param name="fl">вес перекрытия</param>
        /// <param name="maxFloors">Всего этажей</param>
        /// <param name="curFloor">Этаж для которого определяется</param>
        /// <param name="E">Модуль Юнга</param>
        /// <param name="t">Толщина стены (м)</param>
        public static double GetValue(double wallLength, double mwpb, double fl, int maxFloors, int curFloor, double E, double t)
        {
            // Every exception raised below, such as an index past the end of the chosen table, is
            // turned into NaN by the catch at the end.
            try
            {
                double retv = 0.0;
                List<ES_TableRow> tbl = null;
                // maxFloors selects the table. Any value other than 1 to 5 returns NaN before a
                // row is read.
                if (maxFloors == 1) tbl = table_1;
                else if (maxFloors == 2) tbl = table_2;
                else if (maxFloors == 3) tbl = table_3;
                else if (maxFloors == 4) tbl = table_4;
                else if (maxFloors == 5) tbl = table_5;
                else
                    return double.NaN;
                // curFloor is a zero-based position inside an mwpb group, so 0 means the first
                // floor. This check lets through only 0 to 4.
                if (curFloor < 0 || curFloor > 4)
                    return double.NaN;

                // rw1 and rw2 are the rows at the lower and upper mwpb nodes d1 and d2. When the
                // two nodes are equal, no interpolation over mwpb is done.
                ES_TableRow rw1 = null;
                ES_TableRow rw2 = null;
                double d1 = 0.0;
                double d2 = 0.0;
                // The row index is group * maxFloors + curFloor, with groups 0 to 3 for the nodes
                // 0.2, 1, 2 and 3. An mwpb at or below 0.2 is held at the 0.2 rows.
                if (mwpb <= 0.2)
                {
                    rw1 = tbl[curFloor];
                    rw2 = tbl[curFloor];
                    d1 = 0.2;
                    d2 = 0.2;
                }
                else if (mwpb > 0.2 && mwpb <1.0)
                {
                    // Between two nodes the lower and upper groups are both read. For example,
                    // maxFloors 2, curFloor 1 and mwpb 0.5 give rows 1 and 3.
                    rw1 = tbl[curFloor];
                    rw2 = tbl[maxFloors + curFloor];
                    d1 = 0.2;
                    d2 = 1.0;
                }
                else if (mwpb == 1.0)
                {
                    // Exact node values use a single row; the equality tests rely on the caller
                    // passing the node value exactly, such as 1.0.
                    rw1 = tbl[maxFloors + curFloor];
                    rw2 = tbl[maxFloors + curFloor];
                    d1 = 1.0;
                    d2 = 1.0;
                }
                else if (mwpb > 1.0 && mwpb <2.0)
                {
                    rw1 = tbl[maxFloors + curFloor];
                    rw2 = tbl[maxFloors * 2 + curFloor];
                    d1 = 1.0;
                    d2 = 2.0;
                }
                else if (mwpb == 2.0)
                {
                    rw1 = tbl[maxFloors * 2 + curFloor];
                    rw2 = tbl[maxFloors * 2 + curFloor];
                    d1 = 2.0;
                    d2 = 2.0;
                }
                else if (mwpb > 2.0 && mwpb <3.0)
                {
                    // Example: maxFloors 3, curFloor 1 and mwpb 2.5 give rows 7 (mwpb 2, floor 2)
                    // and 10 (mwpb 3, floor 2).
                    rw1 = tbl[maxFloors * 2 + curFloor];
                    rw2 = tbl[maxFloors * 3 + curFloor];
                    d1 = 2.0;
                    d2 = 3.0;
                }
                else if (mwpb >= 3.0)
                {
                    // An mwpb of 3 or more is held at the 3 rows. A NaN mwpb matches no branch, so
                    // rw1 stays null and the next access to it throws, which ends in NaN.
                    rw1 = tbl[maxFloors * 3 + curFloor];
                    rw2 = tbl[maxFloors * 3 + curFloor];
                    d1 = 3.0;
                    d2 = 3.0;
                }
                // The a values come from rw1 and the b values from rw2. The first digit marks the
                // lower (1) or upper (2) wall-length node, da1 or da2. The second digit marks the
                // coefficient multiplied by fl (_1) or the one added (_2).
                double a1_1 = 0.0;
                double a1_2 = 0.0;
                double a2_1 = 0.0;
                double a2_2 = 0.0;
                double b1_1 = 0.0;
                double b1_2 = 0.0;
                double b2_1 = 0.0;
                double b2_2 = 0.0;
                double da1 = 0.0;
                double da2 = 0.0;
                // A wallLength at or below 1 is held at the 1 node. Each node 1, 2, 3, 4, 6 and 8
                // maps to the factN pair with the same number.
                if (wallLength <= 1.0)
                {
                    a1_1 = rw1.fact1_1;
                    a1_2 = rw1.fact1_2;
                    a2_1 = rw1.fact1_1;
                    a2_2 = rw1.fact1_2;
                    b1_1 = rw2.fact1_1;
                    b1_2 = rw2.fact1_2;
                    b2_1 = rw2.fact1_1;
                    b2_2 = rw2.fact1_2;
                    da1 = 1.0;
                    da2 = 1.0;
                }
                else if (wallLength > 1.0 && wallLength < 2.0)
                {
                    // Between two length nodes, the lower node's pair goes into a1/b1 and the
                    // upper node's pair into a2/b2, for both rows.
                    a1_1 = rw1.fact1_1;
                    a1_2 = rw1.fact1_2;
                    a2_1 = rw1.fact2_1;
                    a2_2 = rw1.fact2_2;
                    b1_1 = rw2.fact1_1;
                    b1_2 = rw2.fact1_2;
                    b2_1 = rw2.fact2_1;
                    b2_2 = rw2.fact2_2;
                    da1 = 1.0;
                    da2 = 2.0;
                }
                else if (wallLength == 2.0)
                {
                    a1_1 = rw1.fact2_1;
                    a1_2 = rw1.fact2_2;
                    a2_1 = rw1.fact2_1;
                    a2_2 = rw1.fact2_2;
                    b1_1 = rw2.fact2_1;
                    b1_2 = rw2.fact2_2;
                    b2_1 = rw2.fact2_1;
                    b2_2 = rw2.fact2_2;
                    da1 = 2.0;
                    da2 = 2.0;
                }
                else if (wallLength > 2.0 && wallLength < 3.0)
                {
                    a1_1 = rw1.fact2_1;
                    a1_2 = rw1.fact2_2;
                    a2_1 = rw1.fact3_1;
                    a2_2 = rw1.fact3_2;
                    b1_1 = rw2.fact2_1;
                    b1_2 = rw2.fact2_2;
                    b2_1 = rw2.fact3_1;
                    b2_2 = rw2.fact3_2;
                    da1 = 2.0;
                    da2 = 3.0;
                }
                else if (wallLength == 3.0)
                {
                    a1_1 = rw1.fact3_1;
                    a1_2 = rw1.fact3_2;
                    a2_1 = rw1.fact3_1;
                    a2_2 = rw1.fact3_2;
                    b1_1 = rw2.fact3_1;
                    b1_2 = rw2.fact3_2;
                    b2_1 = rw2.fact3_1;
                    b2_2 = rw2.fact3_2;
                    da1 = 3.0;
                    da2 = 3.0;
                }
                else if (wallLength > 3.0 && wallLength < 4.0)
                {
                    a1_1 = rw1.fact3_1;
                    a1_2 = rw1.fact3_2;
                    a2_1 = rw1.fact4_1;
                    a2_2 = rw1.fact4_2;
                    b1_1 = rw2.fact3_1;
                    b1_2 = rw2.fact3_2;
                    b2_1 = rw2.fact4_1;
                    b2_2 = rw2.fact4_2;
                    da1 = 3.0;
                    da2 = 4.0;
                }
                else if (wallLength == 4.0)
                {
                    a1_1 = rw1.fact4_1;
                    a1_2 = rw1.fact4_2;
                    a2_1 = rw1.fact4_1;
                    a2_2 = rw1.fact4_2;
                    b1_1 = rw2.fact4_1;
                    b1_2 = rw2.fact4_2;
                    b2_1 = rw2.fact4_1;
                    b2_2 = rw2.fact4_2;
                    da1 = 4.0;
                    da2 = 4.0;
                }
                else if (wallLength > 4.0 && wallLength < 6.0)
                {
                    // There is no node at 5, so a wallLength of 5 lies halfway between the 4 and 6
                    // pairs.
                    a1_1 = rw1.fact4_1;
                    a1_2 = rw1.fact4_2;
                    a2_1 = rw1.fact6_1;
                    a2_2 = rw1.fact6_2;
                    b1_1 = rw2.fact4_1;
                    b1_2 = rw2.fact4_2;
                    b2_1 = rw2.fact6_1;
                    b2_2 = rw2.fact6_2;
                    da1 = 4.0;
                    da2 = 6.0;
                }
                else if (wallLength == 6.0)
                {
                    a1_1 = rw1.fact6_1;
                    a1_2 = rw1.fact6_2;
                    a2_1 = rw1.fact6_1;
                    a2_2 = rw1.fact6_2;
                    b1_1 = rw2.fact6_1;
                    b1_2 = rw2.fact6_2;
                    b2_1 = rw2.fact6_1;
                    b2_2 = rw2.fact6_2;
                    da1 = 6.0;
                    da2 = 6.0;
                }
                else if (wallLength > 6.0 && wallLength < 8.0)
                {
                    a1_1 = rw1.fact6_1;
                    a1_2 = rw1.fact6_2;
                    a2_1 = rw1.fact8_1;
                    a2_2 = rw1.fact8_2;
                    b1_1 = rw2.fact6_1;
                    b1_2 = rw2.fact6_2;
                    b2_1 = rw2.fact8_1;
                    b2_2 = rw2.fact8_2;
                    da1 = 6.0;
                    da2 = 8.0;
                }
                else if (wallLength >= 8.0)
                {
                    // A wallLength of 8 or more is held at the 8 pair.
                    a1_1 = rw1.fact8_1;
                    a1_2 = rw1.fact8_2;
                    a2_1 = rw1.fact8_1;
                    a2_2 = rw1.fact8_2;
                    b1_1 = rw2.fact8_1;
                    b1_2 = rw2.fact8_2;
                    b2_1 = rw2.fact8_1;
                    b2_2 = rw2.fact8_2;
                    da1 = 8.0;
                    da2 = 8.0;
                }
                // The last term vanishes when E*t equals 1750; for example, E*t = 3500 adds 1 *
                // fs. Because every fs in the tables is positive, a larger E*t raises the value.
                // e1 and e2 use rw1 at da1 and da2, and e3 and e4 use rw2.
                double e1 = (a1_1 * fl + a1_2 + (E * t / 1750.0 - 1) * rw1.fs);
                double e2 = (a2_1 * fl + a2_2 + (E * t / 1750.0 - 1) * rw1.fs);
                double e3 = (b1_1 * fl + b1_2 + (E * t / 1750.0 - 1) * rw2.fs);
                double e4 = (b2_1 * fl + b2_2 + (E * t / 1750.0 - 1) * rw2.fs);
                double ie1 = 0.0;
                double ie2 = 0.0;
                // Equal length nodes mean wallLength sat on a node or lay outside 1 to 8, so e1
                // and e3 are used as they are. Otherwise each row is interpolated over wallLength.
                if (da1 == da2)
                {
                    ie1 = e1;
                    ie2 = e3;
                }
                else
                {
                    ie1 = interpolate(da1, e1, da2, e2, wallLength);
                    ie2 = interpolate(da1, e3, da2, e4, wallLength);
                }
                // Example: maxFloors 2, curFloor 0, mwpb 1.5, wallLength 1, fl 1 and E*t 1750 use
                // rows 2 and 4. They give e1 = 0.150 + 0.367 = 0.517 and e3 = 0.095 + 0.447 =
                // 0.542, so retv = 0.517 + 0.025 * 0.5 = 0.5295.
                if (d1 == d2)
                {
                    // The result bypasses interpolate, and so its floor at zero, only when both
                    // node pairs coincide. Only in that case can a negative value be returned, for
                    // example from the -0.218 coefficient with a large fl.
                    retv = ie1;
                }
                else
                {
                    retv = interpolate(d1, ie1, d2, ie2, mwpb);
                }
                return retv;
            }
            catch( Exception)
            {
                // Reached for example with maxFloors 1 and curFloor 4, where tbl[4] lies past the
                // four rows of table_1, or with a NaN mwpb.
                return double.NaN;
            }
        }
        /// <summary>
        /// Returns the straight line through (x1, y1) and (x2, y2) evaluated at x, floored at 0.
        /// GetValue calls it only with x1 different from x2. Example: (4, 0.8), (6, 1.0) and x = 5
        /// give 0.1 * 1 + 0.8 = 0.9.
        /// </summary>
        private static double interpolate(double x1, double y1, double x2, double y2, double x)
        {
            try
            {
                return Math.Max((y2 - y1) / (x2 - x1) * (x - x1) + y1, 0.0);
            }
            catch (Exception)
            {
                return double.NaN;
            }
        }
    }
    /// <summary>
    /// Holds one table row: six coefficient pairs read by GetValue for the wall-length nodes 1, 2,
    /// 3, 4, 6 and 8, plus fs and the row's mwpb node and floor. GetValue selects rows by position,
    /// not by mpb or floor.
    /// </summary>
    public class ES_TableRow
    {
        /// <summary>
        /// For each pair, GetValue multiplies the _1 value by fl and adds the _2 value.
        /// </summary>
        public double fact1_1;
        public double fact1_2;
        public double fact2_1;
        public double fact2_2;
        public double fact3_1;
        public double fact3_2;
        public double fact4_1;
        public double fact4_2;
        public double fact6_1;
        public double fact6_2;
        public double fact8_1;
        public double fact8_2;
        public double mpb;
        public int floor;
        /// <summary>
        /// fs multiplies the (E*t/1750 - 1) term in GetValue.
        /// </summary>
        public double fs;

        /// <summary>
        /// Конструктор
        /// </summary>
        public ES_TableRow()
        {
        }

        /// <summary>
        /// Copies the twelve coefficient fields only; mpb, floor and fs stay at 0 in the new row.
        /// </summary>
        public ES_TableRow(ES_TableRow orig)
        {
            fact1_1 = orig.fact1_1;
            fact1_2 = orig.fact1_2;
            fact2_1 = orig.fact2_1;
            fact2_2 = orig.fact2_2;
            fact3_1 = orig.fact3_1;
            fact3_2 = orig.fact3_2;
            fact4_1 = orig.fact4_1;
            fact4_2 = orig.fact4_2;
            fact6_1 = orig.fact6_1;
            fact6_2 = orig.fact6_2;
            fact8_1 = orig.fact8_1;
            fact8_2 = orig.fact8_2;

        }
        /// <summary>
        /// The arguments follow the column order of the rows in the static constructor: mwpb node,
        /// floor, the six pairs in node order, then fs.
        /// </summary>
        public ES_TableRow(double mpb, int floor, double fact1_1, double fact1_2, double fact2_1, double fact2_2, double fact3_1, double fact3_2,
            double fact4_1, double fact4_2, double fact6_1, double fact6_2, double fact8_1, double fact8_2, double fs)
        {
            this.fact1_1 = fact1_1;
            this.fact1_2 = fact1_2;
            this.fact2_1 = fact2_1;
            this.fact2_2 = fact2_2;
            this.fact3_1 = fact3_1;
            this.fact3_2 = fact3_2;
            this.fact4_1 = fact4_1;
            this.fact4_2 = fact4_2;
            this.fact6_1 = fact6_1;
            this.fact6_2 = fact6_2;
            this.fact8_1 = fact8_1;
            this.fact8_2 = fact8_2;
            this.mpb = mpb;
            this.floor = floor;
            this.fs = fs;
        }

    }
}
