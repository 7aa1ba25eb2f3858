/*
 * Runs resource-update operations synchronously inside OnBegin. A context is seeded from a fixed
 * package version string, then an environment-init operation and a package-resource extraction
 * operation are each driven by UpdateOP. The case is marked finished without checking either
 * result.
 */
using WELLANO;
using UnityEngine;

public class TestResUpdatorBasic : GSETestCaseBase
{
    public TestResUpdatorBasic() : base()
    {
    }

    //驱动operation执行
    private bool UpdateOP(WELLANO.OperationBase op, int loopcount)
    {
        // Blocks the calling thread: in each of loopcount rounds, if the operation is not done it
        // sleeps 1 s and updates once, so 5 rounds take up to 5 s; it always returns true.
        op.OnBegin();
        for (var loopIndex = 0; loopIndex < loopcount; loopIndex++)
        {
            if (!op.IsDone())
            {
                System.Threading.Thread.Sleep(1000);
                op.DoUpdate(1);
            }
        }
        return true;
    }

    /// <summary>
    /// 执行测试的开始事件
    /// </summary>
    public override void OnBegin()
    {

        WELLANO.ResUpdateContext rurCtx = new WELLANO.ResUpdateContext();
        //解析pkg.ver
        rurCtx.PkgVerManifest.ParseFromString("fv:1,ver:0.1.0,codv:0,chnl:test_chnl,obbv:0");
        TestTimeout = 20f;

        var ini_op = new WELLANO.RUOPInitUpdateEnvironment(rurCtx);//README: 因为是单元测试所以不调用同一名字的工厂方法了
        UpdateOP(ini_op, 5);//README: 异步模拟同步

        var extractpkgres_op = new WELLANO.RUOPExtractPkgRes(rurCtx);
        UpdateOP(extractpkgres_op, 5);

        IsFinishOrError = true;
    }

    /// <summary>
    /// 执行的update
    /// </summary>
    /// <param name="deltaTime"></param>
    public override void OnUpdate(float deltaTime)
    {
    }

    /// <summary>
    /// 执行结束
    /// </summary>
    public override void OnDispose()
    {
    }
}
