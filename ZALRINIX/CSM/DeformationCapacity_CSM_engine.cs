using System;

namespace ZALRINIX
{
    /// <summary>
    /// Model of the wall deformation capacity in the CSM calculation (Global.deformationCapacity,
    /// chosen in the debug options list, whose item index is the value).
    /// </summary>
    public enum DeformationCapacity_CSM_engine
    {
        Norm,
        Paper,
        Norm_Norsk
    }
}
