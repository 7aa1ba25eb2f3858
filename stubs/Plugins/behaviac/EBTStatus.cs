// Stand-in for the behaviac behaviour-tree runtime: the status a node or tree answers with.

namespace behaviac
{
    public enum EBTStatus
    {
        BT_INVALID,
        BT_SUCCESS,
        BT_FAILURE,
        BT_RUNNING,
    }
}
