/*
 * Not decorator that turns child success into failure and failure into success, applied on each
 * update because m_bDecorateWhenChildEnds is false.
 */
namespace behaviac
{
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class DecoratorNot_bt_NormalPetBTree_langren_03d_node23 : behaviac.DecoratorNot
    {
        public DecoratorNot_bt_NormalPetBTree_langren_03d_node23()
            : base()
        {
            m_bDecorateWhenChildEnds = false;
        }
    }
}
