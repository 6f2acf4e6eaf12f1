namespace ZenmeRia
{
    /// <summary>
    /// One row of a ground-condition table, keyed by "subsoil-bedrock", e.g. "C-T". DIN 4149 rows
    /// carry one soil factor S; DIN EN 1998-1/NA rows carry one soil factor per Sa,P,R band
    /// (S_06 up to 1.0 m/s², S_10 above 1.0 up to 2.0, S_20 above 2.0).
    /// </summary>
    public class UndergroundData
    {
        public string name;
        public double Tb;
        public double Tc;
        public double Td;
        public double S;
        public double S_06;
        public double S_10;
        public double S_20;

        public UndergroundData(string name, double Tb, double Tc, double Td, double S)
        {
            this.name = name;
            this.Tb = Tb;
            this.Tc = Tc;
            this.Td = Td;
            this.S = S;
        }

        public UndergroundData(string name, double Tb, double Tc, double Td, double S_06, double S_10, double S_20)
            : this(name, Tb, Tc, Td, S_06)
        {
            this.S_06 = S_06;
            this.S_10 = S_10;
            this.S_20 = S_20;
        }
    }
}
