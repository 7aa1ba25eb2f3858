/*
 * AlwaysSuccess decorator that reports success for its child on every update, even while the child
 * still runs, because m_bDecorateWhenChildEnds is false.
 */
namespace behaviac
{
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class DecoratorAlwaysSuccess_bt_NormalPetBTree_langren_03d_node63 : behaviac.DecoratorAlwaysSuccess
    {
        public DecoratorAlwaysSuccess_bt_NormalPetBTree_langren_03d_node63()
            : base()
        {
            m_bDecorateWhenChildEnds = false;
        }
    }
}
