/*
 * Not decorator that inverts its child's success and failure on every update rather than waiting
 * for the child to end.
 */
namespace behaviac
{
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class DecoratorNot_bt_NormalPetBTree_langren_03d_node45 : behaviac.DecoratorNot
    {
        public DecoratorNot_bt_NormalPetBTree_langren_03d_node45()
            : base()
        {
            m_bDecorateWhenChildEnds = false;
        }
    }
}
