// Stand-in for the behaviac behaviour-tree runtime: the base of the exported meta loader
// (behaviac.BehaviorLoaderImplement), which the workspace runs before it loads the first tree.

namespace behaviac
{
    public class BehaviorLoader
    {
        public virtual bool Load()
        {
            return true;
        }

        public virtual bool UnLoad()
        {
            return true;
        }
    }
}
