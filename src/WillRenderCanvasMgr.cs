/*
 * Keeps callbacks in a SortLayoutList and calls them in list order on Canvas.willRenderCanvases,
 * which Awake subscribes and OnDestroy unsubscribes.
 */
using UnityEngine;

public class WillRenderCanvasMgr : U1MonoSingleton<WillRenderCanvasMgr>
{
    private struct FunctionPair
    {
        public int prior;
        public Canvas.WillRenderCanvases function;
        private FunctionPair(Canvas.WillRenderCanvases function, int prior) { this.prior = prior; this.function = function; }
    }

    SortLayoutList<Canvas.WillRenderCanvases> functions = new SortLayoutList<Canvas.WillRenderCanvases>();

    private void Awake()
    {
        Canvas.willRenderCanvases += Run;
    }

    private void OnDestroy()
    {
        Canvas.willRenderCanvases -= Run;
    }

    public void Regist(Canvas.WillRenderCanvases render, int pos = -1)
    {
        // A position of -1 appends after the last entry's layoutIndex, or uses 0 when the list is
        // empty.
        if (pos == -1)
        {
            if (functions.end != null)
            {
                pos = functions.end.layoutIndex + 1;
            }
            else
            {
                pos = 0;
            }
        }
        functions.InsertData(render, pos);
    }

    public void UnRegist(Canvas.WillRenderCanvases render, int pos = -1)
    {
        functions.RemoveData(render);
    }

    private void Run()
    {
        // Walks from head through child links, calling each registered callback once per event.
        var head = functions.head;
        while (head != null)
        {
            head.data();
            head = head.child;
        }
    }
}
