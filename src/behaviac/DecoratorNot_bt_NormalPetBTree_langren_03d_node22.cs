/*
 * Not decorator that swaps its child's success and failure and applies on every child update, not
 * only when the child ends.
 */
namespace behaviac
{
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class DecoratorNot_bt_NormalPetBTree_langren_03d_node22 : behaviac.DecoratorNot
    {
        public DecoratorNot_bt_NormalPetBTree_langren_03d_node22()
            : base()
        {
            m_bDecorateWhenChildEnds = false;
        }
    }
}
