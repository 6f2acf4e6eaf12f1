/*
 * Callbacks a dialog offers: checking a name against an integer id, and refreshing its lists.
 */
namespace ZALRINIX
{
    public interface IMTypeDialog
    {
        bool nameFound(int matId, string name);
        void refreshLists();
    }
}
