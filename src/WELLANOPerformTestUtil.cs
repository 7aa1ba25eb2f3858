/*
 * Scores the device for quality selection. The CPU score is the milliseconds taken by 100
 * edit-distance computations on random 100-letter strings, so lower means faster. The GPU score is
 * frames per second, counted over three seconds while up to 100 character models render under a
 * directional light. Both scores, plus the OpenGL family parsed from the device version string and
 * the system memory, reach the caller through a callback once the GPU count ends. If setup throws,
 * the callback receives a fixed fallback score instead.
 */
using UnityEngine;
using System.Collections;
using System.Diagnostics;
using System;
using System.Collections.Generic;
using System.Text;
using Debug = UnityEngine.Debug;



public class WELLANOPerformTestUtil {

    public class DeviceScore
    {
        public enum PipeType
        {
            PT_Unknown = 0,
            PT_op2 = 1,
            PT_op3 = 2,
            PT_dx9 = 3,
            PT_dx10 = 4,
            PT_dx11 = 5,
        }

        public readonly long CPUScore;
        public readonly long GPUScore;
        public readonly float MemorySize;

        public readonly int pipeTypeInt;
        public readonly PipeType pipeType; 

        public DeviceScore(
            long cpu,
            long gpu,
            PipeType opty,
            float mem)
        {
            this.CPUScore = cpu;
            this.GPUScore = gpu;
            this.pipeType = opty;
            this.pipeTypeInt = (int)opty;
            this.MemorySize = mem;
        }
    }

    public delegate void DevicePerformCallback(DeviceScore score);
    public delegate void GPUScoreCallback(long scor);

    private static DeviceScore _devScore;


    public static void TestDevicePerform(DevicePerformCallback scoreCallback)
    {
        try
        {
            // CPU timing runs synchronously. The GPU result normally arrives frames later from a
            // coroutine, except when no models load and the callback fires at once with 0.
            long cpuScore = CPUScore();

            GPUScore((long gpuScore) =>
            {
                _devScore = new DeviceScore(
                    cpuScore, gpuScore, 
                    GraphicPipeType(), 
                    GSEPlatform.GetSystemMemoryMB());
                scoreCallback(_devScore);
            });
        }

        catch (Exception e)
        {
            Debug.LogError(e.ToString());
            // This is the fallback when setup throws: CPU 200, GPU 0, unknown pipeline and memory
            // 2000. Exceptions raised later inside the coroutine are not caught here.
            scoreCallback(new DeviceScore(200, 0, DeviceScore.PipeType.PT_Unknown, 2000));
        }
    }

    internal class StringDistance
    {
        //Levenshtein距离计算矩阵大小
        private static int[,] scratchDistanceMatrix;
        /// <summary>
        /// The fixed seed yields the same string sequence on every run, so every device times the
        /// same workload.
        /// </summary>
        static System.Random r = new System.Random(110101);
        static StringBuilder sb = new StringBuilder();
        public static void Init(int length)
        {
            // The matrix must be at least (len1+1) by (len2+1) for the strings passed to
            // LevenshteinDistance.
            scratchDistanceMatrix = new int[length, length];
        }

        /// <summary>
        /// 随机生成字符串
        /// </summary>
        public static string GenerateRandomString(int length)
        {
            sb.Length = 0;
            for (int i = 0; i < length; ++i)
            {
                //生成ASCII码在[97, 122]之间的字符
                int asciiCode = r.Next(97, 123);
                sb.Append(char.ConvertFromUtf32(asciiCode));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 计算两个字符串之间Levenshtein距离
        /// </summary>
        public static int LevenshteinDistance(string str1, string str2)
        {
            // Row 0 and column 0 hold the cost of deleting or inserting whole prefixes; for
            // example, the distance from "abc" to "" is 3.
            for (int i = 0; i <= str1.Length; i++)
                scratchDistanceMatrix[i, 0] = i;
            for (int k = 0; k <= str2.Length; k++)
                scratchDistanceMatrix[0, k] = k;
            for (int i = 1; i <= str1.Length; i++)
            {
                int i1 = i - 1;
                for (int k = 1; k <= str2.Length; k++)
                {
                    int k1 = k - 1;
                    int track = (str1[i1] == str2[k1] ? 0 : 1);
                    int prevTrack1 = (i == 0 ? 1 : scratchDistanceMatrix[i - 1, k] + 1);
                    int prevTrack2 = (k == 0 ? 1 : scratchDistanceMatrix[i, k - 1] + 1);
                    int prevTrack3 = (i == 0 || k == 0 ? track : scratchDistanceMatrix[i - 1, k - 1] + track);
                    // Each cell takes the cheapest of deleting from above, inserting from the
                    // left, or matching or substituting on the diagonal.
                    scratchDistanceMatrix[i, k] = Math.Min(Math.Min(prevTrack1, prevTrack2), prevTrack3);

                    // This handles an adjacent swap. For "ab" against "ba", the cell at 2,2
                    // reaches back to 0,0 plus 1, so the result is 1 instead of 2.
                    if (i > 1 && k > 1 && str1[i1] == str2[k1 - 1] && str1[i1 - 1] == str2[k1])
                        scratchDistanceMatrix[i, k] = Math.Min(scratchDistanceMatrix[i, k], scratchDistanceMatrix[i - 2, k - 2] + track);
                }
            }
            return scratchDistanceMatrix[str1.Length, str2.Length];
        }
    }


    /// <summary>
    /// The current target frame rate is stored here at the start of each GPU test and written back
    /// when it ends.
    /// </summary>
    static int srcFrame = 30;
    /// <summary>
    /// This sets the length of the GPU measurement window, which is also the divisor for frames per
    /// second.
    /// </summary>
    static int seconds = 3;
    static long CPUScore()
    {
        Stopwatch sw = new Stopwatch();
        // A size of 101 fits 100-character strings plus the empty-prefix row and column.
        StringDistance.Init(101);

        string constString = StringDistance.GenerateRandomString(100);
        string[] randomStrings = new string[100];
        int[] scores = new int[100];
        for (int i = 0; i < 100; i++)
        {
            randomStrings[i] = StringDistance.GenerateRandomString(100);
        }

        sw.Start();
        // start heavy computation
        for (int i = 0; i < 100; i++)
        {
            scores[i] = StringDistance.LevenshteinDistance(constString, randomStrings[i]);
        }

        sw.Stop();

        // Only the distance loop is timed, because string generation happens before the stopwatch
        // starts.
        return sw.ElapsedMilliseconds;//ms
    }

    public static DeviceScore.PipeType GraphicPipeType()
    {
        // check tp
        System.Text.RegularExpressions.Regex reOpengl2 = 
            new System.Text.RegularExpressions.Regex(".*opengl[\\s|-|_]*(es)?[\\s|-|_]*(2\\.)");
        // Lowercasing lets the lowercase pattern match; for example, "OpenGL ES 2.0" becomes
        // "opengl es 2.0" and gives PT_op2.
        if (reOpengl2.IsMatch(SystemInfo.graphicsDeviceVersion.ToLower()))
        {
            return DeviceScore.PipeType.PT_op2;
        }

        System.Text.RegularExpressions.Regex reOpengl3 =
            new System.Text.RegularExpressions.Regex(".*opengl[\\s|-|_]*(es)?[\\s|-|_]*(3\\.)");
        if (reOpengl3.IsMatch(SystemInfo.graphicsDeviceVersion.ToLower()))
        {
            return DeviceScore.PipeType.PT_op3;
        }

        // Strings matching neither pattern, including non-OpenGL APIs, return PT_Unknown, so the
        // dx values are never produced by this method.
        return DeviceScore.PipeType.PT_Unknown;
    }

    class Counter
    {
        /// <summary>
        /// A reference holder lets the counting coroutine and the timing coroutine share one frame
        /// count.
        /// </summary>
        public int count = 0;
    }
    public static void GPUScore(GPUScoreCallback callback)
    {
        //初始化参数
        srcFrame = Application.targetFrameRate;

        GameObject testGPUScoreObj = new GameObject("testGPUScore");
        // A 90° rotation about X points the directional light straight down.
        testGPUScoreObj.transform.rotation = Quaternion.Euler(90, 0, 0);
        Light scoreTestLight = testGPUScoreObj.AddComponent<Light>();
        scoreTestLight.type = LightType.Directional;
        //创建模型
        List<GameObject> objs = new List<GameObject>();
        BGResCacheManager.Instance.SetUnitResQualityLevel(1);
        Matrix4x4 cameraMatrix = Matrix4x4.TRS(new Vector3(0, -1f, 80f), Camera.main.transform.rotation, Vector3.one);
        // The offset of 80 ahead and 1 down is rotated by the camera's orientation but not added
        // to its position.
        Vector3 rotatedCenter = Camera.main.transform.rotation * new Vector3(0, -1f, 80);
        int xCount = 10;
        int zCount = 10;
        //100个模型
        for(int i = 0; i < xCount; i++)
        {
            for (int j = 0; j < zCount; j++)
            {
                GameObject obj = BGResCacheManager.Instance.CreateUnitWithLevel("Prefab/Character/r_leishen_01/r_leishen_01");
                if (obj == null)
                {
                    Debug.LogWarning("Can assemble asset: r_leishen_01_s");
                    // The break leaves only the inner loop, so a failed load skips the rest of
                    // that row and the outer loop tries again.
                    break;
                }

                // Spacing is 3 units with indices shifted by 5: i = 0 gives an x offset of -15 and
                // i = 9 gives 12.
                obj.transform.position = rotatedCenter + new Vector3((i - xCount / 2) * 3, 0, (j - zCount / 2) * 3);
                objs.Add(obj);
            }
        }

        // This MonoBehaviour hosts both coroutines, so destroying testGPUScoreObj stops them.
        EmptyBehaviour bh = testGPUScoreObj.AddComponent<EmptyBehaviour>();
        Counter counter = new Counter();

        // With no models loaded, the test ends synchronously with a GPU score of 0.
        if (objs.Count == 0)
        {
            //恢复参数
            Application.targetFrameRate = srcFrame;
            GameObject.Destroy(testGPUScoreObj);
            callback(0);
        }
        else {

            //开启计数协程，每帧技术
            bh.StartCoroutine(CountUpdateCoroutine(objs, counter));
            //开启测试时长协程,delay 3s,记录时间间隔内的技术
            bh.StartCoroutine(CountTimeCoroutine(objs, callback, counter, testGPUScoreObj));
        }


    }

    private static IEnumerator CountTimeCoroutine(List<GameObject> objs, GPUScoreCallback callback, Counter counter, GameObject testGPUScoreObj)
    {
        // WaitForSeconds runs on scaled time.
        yield return new WaitForSeconds(seconds);

        //恢复参数
        Application.targetFrameRate = srcFrame;
        try
        {
            if (callback != null)
            {
                // Integer division truncates, so 95 frames over 3 seconds gives 31.
                callback(counter.count / seconds);
            }
        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
        }
        finally
        {
            // Models return to the pool in reverse order, then the pool is released and the host
            // is destroyed, which also ends the counting coroutine.
            for (int i = (objs.Count - 1); i > -1; i--)
            {
                BGObjectPoolManager.Instance.Destroy(objs[i], -1);
            }

            BGObjectPoolManager.Instance.Release();
            GameObject.Destroy(testGPUScoreObj);
        }
    }

    private static IEnumerator CountUpdateCoroutine(List<GameObject> objs, Counter counter)
    {
        float timer = 0;
        while (true)
        {
            // Counting after WaitForEndOfFrame counts one per rendered frame, and the loop only
            // ends when its host object is destroyed.
            yield return new WaitForEndOfFrame();
            counter.count++;
            timer += Time.deltaTime;
        }
    }

    public static void TestTextureFormat()
    {
        // Missing formats are only logged, and nothing is returned.
        if (!SystemInfo.SupportsTextureFormat(TextureFormat.RGBAHalf))
        {
            Debug.LogError("系统不支持RGBAHalf");
        }
        if (!SystemInfo.SupportsTextureFormat(TextureFormat.RGBA32))
        {
            Debug.LogError("系统不支持RGBA32");
        }
        if (!SystemInfo.SupportsTextureFormat(TextureFormat.RGBAFloat))
        {
            Debug.LogError("系统不支持RGBAFloat");
        }
    }

    class EmptyBehaviour : MonoBehaviour
    {
    }
}
