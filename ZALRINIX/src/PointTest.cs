/*
 * Declares an empty class that derives from SystemOptimizationBase and adds no members.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace ZALRINIX
{
    public class PointTest : SystemOptimizationBase
    {
    }
}
