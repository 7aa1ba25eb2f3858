/*
 * Not decorator that flips its child's success and failure, passes running through, and applies on
 * each update of the child.
 */
namespace behaviac
{
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class DecoratorNot_bt_NormalPetBTree_langren_03d_node40 : behaviac.DecoratorNot
    {
        public DecoratorNot_bt_NormalPetBTree_langren_03d_node40()
            : base()
        {
            m_bDecorateWhenChildEnds = false;
        }
    }
}
