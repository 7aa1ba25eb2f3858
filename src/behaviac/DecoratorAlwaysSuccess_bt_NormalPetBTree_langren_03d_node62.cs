/*
 * AlwaysSuccess decorator that reports success for its child on every update, including when the
 * child is running or has failed, because m_bDecorateWhenChildEnds is false.
 */
namespace behaviac
{
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class DecoratorAlwaysSuccess_bt_NormalPetBTree_langren_03d_node62 : behaviac.DecoratorAlwaysSuccess
    {
        public DecoratorAlwaysSuccess_bt_NormalPetBTree_langren_03d_node62()
            : base()
        {
            m_bDecorateWhenChildEnds = false;
        }
    }
}
