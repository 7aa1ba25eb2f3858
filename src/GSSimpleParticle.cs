/*
 * Renders a CPU-driven particle effect as a single mesh on this object's MeshFilter, with one quad
 * per live particle. Each LateUpdate the system advances its emission clock and spawns particles
 * from the rate and burst settings. It then steps every particle, rewrites the vertex, triangle,
 * UV and colour arrays, and pushes them to the mesh. Particles read their size curve, colour
 * gradient, sheet frame and facing rotation back from the owning system, and finished ones go back
 * to a shared pool for reuse. Refresh must run before any update, since it builds the particle
 * list, mesh and arrays.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Process-wide free list of particle objects shared by every particle system, created lazily on
/// first access; it only grows, keeping every particle ever recycled.
/// </summary>
public class GSSimpleParticlePool
{
    List<GSSimpleParticle> particles = new List<GSSimpleParticle>();

    static GSSimpleParticlePool instance = null;
    public static GSSimpleParticlePool Instance
    {
        get
        {
            if (instance == null)
                instance = new GSSimpleParticlePool();

            return instance;
        }
    }

    /// <summary>
    /// Reuses the oldest recycled particle when one is free, otherwise allocates a new one; the
    /// caller must call Reset before use because a reused particle still holds its previous state.
    /// </summary>
    public GSSimpleParticle CreateParticle()
    {
        GSSimpleParticle p = null;

        if (particles.Count > 0)
        {
            p = particles[0];
            particles.RemoveAt(0);
        }
        else
        {
            p = new GSSimpleParticle();
        }

        return p;
    }

    public void RecycleParticle(GSSimpleParticle particle)
    {
        particles.Add(particle);
    }
}

/// <summary>
/// One particle's motion and timing; its appearance is computed on demand from the parent system's
/// modules, so Reset must have set a parent before Update or any Get call.
/// </summary>
public class GSSimpleParticle
{
    /// <summary>
    /// Emitter position at spawn, used to offset non-following particles by how far the emitter has
    /// moved since then.
    /// </summary>
    Vector3 mainPosition;

    Vector3 position = new Vector3();
    Vector3 rotation = new Vector3();
    Vector3 rotationVeloc = new Vector3();
    float lifeTime = 0;
    float life = 0;
    GSSimpleParticleSystem parent = null;

    Vector3 speed = new Vector3();
    float gravity = 0;

    float duration = 0;
    bool follow = false;

    Vector3[] vertices = new Vector3[] { new Vector3(), new Vector3(), new Vector3(), new Vector3() };
    Vector2[] uvs = new Vector2[4];

    Vector3 orgPosition = new Vector3();

    float timer = 0;

    /// <summary>
    /// Normalised age from 0 to 1, used to sample the size curve, the colour gradient and the
    /// sprite-sheet frame.
    /// </summary>
    public float now = 0;

    bool isEnd = false;

    public void OnDestroy()
    {
        parent = null;
    }

    /// <summary>
    /// Reinitialises every field, including the clock and the end flag, so a pooled particle
    /// behaves exactly like a new one; the system passes startLifetime as both lifetime and
    /// duration.
    /// </summary>
    public void Reset(Vector3 _mainPosition, Vector3 _postion, Vector3 _rotation, Vector3 _rotationVeloc, float _lifeTime, Vector3 _speed, float _gravity, float _duration, GSSimpleParticleSystem _parent, bool _follow)
    {
        mainPosition = _mainPosition;
        position = _postion;
        rotation = _rotation;
        rotationVeloc = _rotationVeloc;
        lifeTime = _lifeTime;
        speed = _speed;
        gravity = _gravity;
        parent = _parent;
        duration = _duration;
        follow = _follow;

        orgPosition = _postion;
        timer = 0;
        now = 0;
        
        life = 0;
        isEnd = false;
    }

    public void Update(float deltaTime, Vector3 curPosition)
    {
        // Age is sampled before the clock advances, so now reflects the previous frame's time.
        // With duration 5 and timer 2, now is 0.4; a zero duration makes now NaN.
        now = (timer % duration) / duration;
        timer += deltaTime;
  
        var v = parent.velocOverTime.GetVelocity(now);
        rotation += rotationVeloc * deltaTime;
        
        // Following particles move in the emitter's local frame. Non-following ones subtract the
        // emitter's world displacement since spawn, taken into its local frame, so they appear to
        // stay where they were emitted: if an unscaled emitter has moved 3 units along x, the
        // particle's x is pulled back by 3.
        if (follow)
        {
            position = orgPosition + speed * timer;
        }
        else
        {
            position = orgPosition - parent.transform.InverseTransformVector(curPosition - mainPosition) + speed * timer;
        }
        
        // Gravity applies a constant downward acceleration along y: with gravity 9.8, after 1
        // second the particle sits 4.9 units below its straight-line path.
        position.y = position.y - 0.5f * timer * timer * gravity;

        // The particle is only flagged here; the system removes and recycles it after this update.
        if (timer > lifeTime)
            isEnd = true;
    }

    public bool IsEnd()
    {
        return isEnd;
    }

    /// <summary>
    /// Returns the module's shared UV buffer, which the next GetUV call on any particle overwrites,
    /// so callers must copy it before asking again.
    /// </summary>
    public Vector2[] GetUV()
    {
        uvs = parent.sheetAnimation.GetUV(now);
        return uvs;
    }

    /// <summary>
    /// Builds the quad in the XY plane centred on the origin, with corners ordered bottom-left,
    /// top-left, top-right, bottom-right to match the triangle and default UV order; a size of 2 by
    /// 1 puts the corners at x ±1, y ±0.5. It then rotates the quad by the system's face direction
    /// and this particle's own Euler rotation and moves it to the particle position. The returned
    /// array is this particle's own buffer, reused on each call.
    /// </summary>
    public Vector3[] GetVertices()
    {
        Vector3 size = parent.size.GetSize(now) * parent.startSize;

        vertices[0].x = size.x * -0.5f;
        vertices[0].y = size.y * -0.5f;
        vertices[0].z = 0;

        vertices[1].x = size.x * -0.5f;
        vertices[1].y = size.y * 0.5f;
        vertices[1].z = 0f;

        vertices[2].x = size.x * 0.5f;
        vertices[2].y = size.y * 0.5f;
        vertices[2].z = 0f;

        vertices[3].x = size.x * 0.5f;
        vertices[3].y = size.y * -0.5f;
        vertices[3].z = 0f;

        Quaternion faceDir = parent.GetFaceDirection();
        faceDir *= Quaternion.Euler(rotation);

        vertices[0] = faceDir * vertices[0] + position;
        vertices[1] = faceDir * vertices[1] + position;
        vertices[2] = faceDir * vertices[2] + position;
        vertices[3] = faceDir * vertices[3] + position;

        return vertices;
    }

    /// <summary>
    /// With colour over lifetime on, the gradient sample is multiplied channel by channel by the
    /// start colour, so a white start colour leaves the gradient unchanged.
    /// </summary>
    public Color GetColor()
    {
        if (parent.color.enable)
            return parent.color.GetColor(now) * parent.startColor;
        else
            return parent.startColor;
    }
}

/// <summary>
/// Edit-mode execution lets the effect animate in the editor as well as at play time; the required
/// components hold the generated mesh.
/// </summary>
[ExecuteInEditMode]
[RequireComponent(typeof(MeshFilter), typeof(MeshRenderer))]
public class GSSimpleParticleSystem : MonoBehaviour
{
    public enum RenderingType
    {
        MeshRenderer,
        DrawMesh,
    }

    public bool prewarm = false;
    public float startDelay = 0;
    public float duration = 5;
    public bool loop = true;
    public float startLifetime = 5;
    public float startSpeed = 5;
    public Vector3 startRotation = new Vector3(0, 0, 0);
    public int maxParticleCount = 32;
    public float gravity = 0;
    public bool follow = true;
    public Color startColor = Color.white;
    public float startSize = 1;

    /// <summary>
    /// Upper limit on the estimated mesh capacity; Refresh refuses to build when the estimate
    /// exceeds it.
    /// </summary>
    int MAX = 100;

    RenderingType renderingType = RenderingType.MeshRenderer;
    /// <summary>
    /// Starts stopped, but Refresh (run from OnEnable) clears this flag, so an enabled system plays
    /// by default.
    /// </summary>
    bool stop = true;

    public EmitModule emit = new EmitModule();
    public ShapeModule shape = new ShapeModule();
    public ColorModule color = new ColorModule();
    public SizeModule size;
    public VelocityModule velocOverTime = new VelocityModule();
    public RotationModule rotationOverTime = new RotationModule();
    public UVModule sheetAnimation = new UVModule();
    public ParticleRenderer rendering = new ParticleRenderer();

    public enum GSSimpleParticleShapeType
    {
        None,
        Sphere,
        Box,
        Cone,
        Hemisphere,
        Circle,
        Edge,
    }

    /// <summary>
    /// Live particles; each particle's index in this list is the quad slot it occupies in the mesh
    /// arrays.
    /// </summary>
    List<GSSimpleParticle> pTable;

    Mesh mesh = null;
    /// <summary>
    /// Number of quad slots the arrays currently hold, not a vertex count.
    /// </summary>
    int meshVertCnt;
    Vector3[] vertices;
    int[] triangles;
    Vector2[] uvs;
    Color[] colors;

    /// <summary>
    /// Time since the current loop began, including the start delay.
    /// </summary>
    float curTime = 0;

    /// <summary>
    /// Time since the last rate-based spawn.
    /// </summary>
    float spawnTime = 0;

    int layerMask;

    Camera camera;
    /// <summary>
    /// Finds the first camera whose culling mask includes this object's layer and caches it until
    /// the cache is cleared or the camera stops seeing the layer; falls back to the main camera,
    /// which may itself be null.
    /// </summary>
    public Camera Camera
    {
        get
        {
            if (camera == null || (camera.cullingMask & layerMask) == 0)
            {
                var cams = Camera.allCameras;

                foreach (var c in cams)
                {
                    if ((c.cullingMask & layerMask) > 0)
                    {
                        camera = c;
                        break;
                    }	
                }
            }

            if(camera == null)
            {
                camera = Camera.main;
            }

            return camera;
        }

        set
        {
            camera = value;
        }
    }

    Quaternion facingDir = Quaternion.identity;

    /// <summary>
    /// SizeModule needs a reference to this system, which a field initialiser cannot supply, so the
    /// modules are built here.
    /// </summary>
    public GSSimpleParticleSystem()
    {
        emit = new EmitModule();
        shape = new ShapeModule();
        color = new ColorModule();
        size = new SizeModule(this);
        sheetAnimation = new UVModule();
        rendering = new ParticleRenderer();
        velocOverTime = new VelocityModule();
        rotationOverTime = new RotationModule();
    }

    public void Play()
    {
        stop = false;
    }

    /// <summary>
    /// Refresh drops every live particle and resets the clocks; stop is set afterwards because
    /// Refresh itself clears it.
    /// </summary>
    public void Stop()
    {
        Refresh();
        stop = true;
    }

    public bool IsEmit()
    {
        return !stop;
    }

    /// <summary>
    /// Sizes the arrays for length quads: four vertices, UVs and colours, and six triangle indices
    /// each.
    /// </summary>
    void InitDataArray(int length)
    {
        vertices = new Vector3[length * 4];
        triangles = new int[length * 6];
        uvs = new Vector2[length * 4];
        colors = new Color[length * 4];

        meshVertCnt = length;
    }

    /// <summary>
    /// Vertices are assigned before triangles so the new indices always refer to vertices the mesh
    /// already has.
    /// </summary>
    void UpdateMesh()
    {
        mesh.vertices = vertices;
        mesh.triangles = triangles;
        mesh.uv = uvs;
        mesh.colors = colors;
    }

    public void ResetSortingLayer()
    {
        var meshRenderer = GetComponent<MeshRenderer>();

        if (meshRenderer != null)
        {
            meshRenderer.sortingLayerID = SortingLayer.NameToID(rendering.sortingLayerName);
            meshRenderer.sortingOrder = rendering.orderInLayer;
        }
    }

    /// <summary>
    /// Rebuilds the system from scratch: it resets the burst counters and size scale, empties the
    /// particle list, creates the mesh on first use, sizes the arrays for the estimated maximum
    /// count, restarts the clocks and recomputes the layer mask used to pick a camera. If the
    /// estimate exceeds MAX it logs an error and returns before the list and mesh are touched.
    /// </summary>
    public void Refresh()
    {
        emit.Refresh();
        size.Refresh();

        if (GetMaxCount() > MAX)
        {
            Debug.LogError("Max Particle Count set too big!");
            return;
        }

        if (pTable == null)
            pTable = new List<GSSimpleParticle>();
        else
            pTable.Clear();

        var meshFilter = GetComponent<MeshFilter>();
        var meshRenderer = GetComponent<MeshRenderer>();

        if (mesh == null)
        {
            mesh = new Mesh();
            // DontSave keeps the generated mesh out of saved scenes and assets, which matters
            // because this component also runs in edit mode.
            mesh.hideFlags = HideFlags.DontSave;
        }

        meshFilter.mesh = mesh;

        InitDataArray(GetMaxCount());
        UpdateMesh();

        curTime = 0;

        // With looping prewarm the spawn timer starts saturated, so the first update passes the
        // rate check and spawns at once.
        if (loop && prewarm)
            spawnTime = float.MaxValue;
        else
            spawnTime = 0;

        stop = false;

        // When no material is set, a default alpha-blended particle material is created; the
        // material is then assigned to the renderer.
        if (rendering.material == null)
        {
            rendering.material = new Material(Shader.Find("Mobile/Particles/Alpha Blended"));
            rendering.material.name = "defualtParticle";
        }
        meshRenderer.material = rendering.material;

        // Clearing the cached camera forces the Camera getter to search again with the new layer
        // mask.
        camera = null;

        layerMask = (1 << gameObject.layer);
    }

    void OnEnable()
    {
        Refresh();
    }

    void OnDisable()
    {
        
    }

    /// <summary>
    /// Writes one particle into quad slot index and splits the quad into triangles (0,1,2) and
    /// (0,2,3); inputs that are not exactly four vertices and four UVs are ignored, leaving the
    /// slot's previous contents.
    /// </summary>
    void InsertOneParticle(int index, Vector3[] v, Vector2[] u, Color c)
    {
        if (v.Length != 4 || u.Length != 4)
            return;

        int p0 = index * 4;
        int p1 = index * 4 + 1;
        int p2 = index * 4 + 2;
        int p3 = index * 4 + 3;

        vertices[p0] = v[0];
        vertices[p1] = v[1];
        vertices[p2] = v[2];
        vertices[p3] = v[3];

        triangles[index * 6] = p0;
        triangles[index * 6 + 1] = p1;
        triangles[index * 6 + 2] = p2;
        triangles[index * 6 + 3] = p0;
        triangles[index * 6 + 4] = p2;
        triangles[index * 6 + 5] = p3;

        uvs[p0] = u[0];
        uvs[p1] = u[1];
        uvs[p2] = u[2];
        uvs[p3] = u[3];

        colors[p0] = c;
        colors[p1] = c;
        colors[p2] = c;
        colors[p3] = c;
    }

    /// <summary>
    /// Clears a slot: all six indices point at vertex 0, giving degenerate triangles that draw
    /// nothing while the array sizes stay fixed.
    /// </summary>
    void RemoveOneParticle(int index)
    {
        int p0 = index * 4;
        int p1 = index * 4 + 1;
        int p2 = index * 4 + 2;
        int p3 = index * 4 + 3;

        vertices[p0] = Vector3.zero;
        vertices[p1] = Vector3.zero;
        vertices[p2] = Vector3.zero;
        vertices[p3] = Vector3.zero;

        triangles[index * 6] = 0;
        triangles[index * 6 + 1] = 0;
        triangles[index * 6 + 2] = 0;
        triangles[index * 6 + 3] = 0;
        triangles[index * 6 + 4] = 0;
        triangles[index * 6 + 5] = 0;

        uvs[p0] = new Vector2();
        uvs[p1] = new Vector2();
        uvs[p2] = new Vector2();
        uvs[p3] = new Vector2();

        colors[p0] = Color.white;
        colors[p1] = Color.white;
        colors[p2] = Color.white;
        colors[p3] = Color.white;
    }

    public enum GSSimpleParticleRendererType
    {
        Billboard,
        Plane,
        Mesh
    }

    public enum ParticleSizeMode
    {
        Hierarchy,
        Local,
        Shape
    }

    public Vector3 normal = new Vector3(0, 0, 1);
    Vector3 pos = Vector3.zero;
    System.Random r = new System.Random();

    /// <summary>
    /// Uniform value in [min, max); returns 0 when no generator is supplied.
    /// </summary>
    float GetRandom(System.Random rand, float min, float max)
    {
        if (rand == null)
            return 0;

        return (float)((rand.NextDouble() * (max - min)) + min);
    }

    /// <summary>
    /// Estimated peak count: rate times lifetime, plus the largest burst when bursts are enabled,
    /// capped at maxParticleCount. For example, rate 5, lifetime 5 and burstMax 10 give 35, which
    /// the default cap cuts to 32.
    /// </summary>
    int GetMaxCount()
    {
        int count = Mathf.FloorToInt(emit.rate * startLifetime);

        if (emit.burst.enable)
            count += emit.burst.burstMax;

        count = Mathf.Min(count, maxParticleCount);

        return count;
    }

    /// <summary>
    /// Spawns one particle at a position and direction picked from the spawn shape, relative to the
    /// emitter.
    /// </summary>
    void AddOneParticle(Vector3 curPosition)
    {
        // Shape offsets and speed are scaled per axis by the size module's factor, so the chosen
        // scaling mode applies to motion as well as to size.
        Vector3 localSize = size.GetLocalSize();

        switch (shape.shape)
        {
            // Sphere: a random direction, placed on the surface at radius and also used as the
            // emission direction.
            case GSSimpleParticleShapeType.Sphere:
                normal.x = GetRandom(r, -1, 1);
                normal.y = GetRandom(r, -1, 1);
                normal.z = GetRandom(r, -1, 1);
                normal = normal.normalized;
                pos = normal * shape.radius;
                pos.x *= localSize.x;
                pos.y *= localSize.y;
                pos.z *= localSize.z;
                break;
            case GSSimpleParticleShapeType.Hemisphere:
                break;
            // Box: a uniform position inside a box centred on the emitter, with length along x,
            // height along y and width along z; the direction stays as it was.
            case GSSimpleParticleShapeType.Box:
                pos.x = GetRandom(r, shape.length * localSize.x * -0.5f, shape.length * localSize.x * 0.5f);
                pos.y = GetRandom(r, shape.height * localSize.y * -0.5f, shape.height * localSize.y * 0.5f);
                pos.z = GetRandom(r, shape.width * localSize.z * -0.5f, shape.width * localSize.z * 0.5f);
                break;
            case GSSimpleParticleShapeType.Cone:
                break;
            case GSSimpleParticleShapeType.Circle:
                break;
            case GSSimpleParticleShapeType.Edge:
                break;
            // None emits from the origin along +Z.
            default:
                pos.x = 0;
                pos.y = 0;
                pos.z = 0;
                normal.x = 0f;
                normal.y = 0f;
                normal.z = 1f;
                break;
        }

        // A random direction overrides whatever direction the shape chose.
        if (shape.randomDirection)
        {
            normal.x = GetRandom(r, -1, 1);
            normal.y = GetRandom(r, -1, 1);
            normal.z = GetRandom(r, -1, 1);
            normal = normal.normalized;
        }

        
        // Initial velocity is startSpeed along the direction plus, when enabled, a random per-axis
        // velocity between the configured minimum and maximum.
        Vector3 speed = startSpeed * normal;

        if(velocOverTime.enable)
        {
            speed += velocOverTime.GetStartVelocity();
        }
        
        speed.x *= localSize.x;
        speed.y *= localSize.y;
        speed.z *= localSize.z;

        Vector3 rotation = startRotation;
        Vector3 rotationV = Vector3.zero;
        
        // Rotation starts at startRotation; the angular velocity, in degrees per second, is random
        // only when rotation over lifetime is enabled.
        if (rotationOverTime.enable)
        {
            rotationV = rotationOverTime.GetStartRotation();
        }

        var p = GSSimpleParticlePool.Instance.CreateParticle();
        p.Reset(curPosition, pos, rotation, rotationV, startLifetime, speed, gravity, startLifetime, this, follow);
        pTable.Add(p);
    }

    /// <summary>
    /// Steps and culls particles, then writes every mesh slot: live particles fill the first slots
    /// in list order and the remaining slots are cleared.
    /// </summary>
    void InnerUpdate(float deltaTime, Vector3 curPosition)
    {
        if (stop)
            return;

        int cnt = 0;
        // Iterates backwards so removing a finished particle does not skip the next one.
        for (int i = pTable.Count - 1; i >= 0; i--)
        {
            var p = pTable[i];

            var dt = deltaTime;

            p.Update(dt, curPosition);

            if (p.IsEnd())
            {
                pTable.Remove(p);
                GSSimpleParticlePool.Instance.RecycleParticle(p);
                cnt++;
            }
        }

        int len = pTable.Count;

        // When the live count reaches the slot count, capacity grows to twice plus one, so 25
        // slots holding 25 live particles become 51. The arrays are replaced rather than copied,
        // and every slot is rewritten just below.
        if (len > meshVertCnt - 1)
        {
            InitDataArray(meshVertCnt * 2 + 1);
        }

        for (int i = 0; i < meshVertCnt; i++)
        {
            if (i < len)
            {
                var p = pTable[i];
                InsertOneParticle(i, p.GetVertices(), p.GetUV(), p.GetColor());
            }
            else
            {
                RemoveOneParticle(i);
            }
        }
    }

    /// <summary>
    /// Recomputes the facing rotation only when the camera or this object has moved, and the size
    /// scale only when this object's transform has changed.
    /// </summary>
    void UpdateTansform()
    {
        bool changed = transform.hasChanged;

        if (Camera.transform.hasChanged || changed)
        {
            UpdateFaceDirection();
        }

        if (changed)
        {
            size.Refresh();
        }
    }

    /// <summary>
    /// For billboard and mesh modes, builds a rotation whose forward and up match the camera's, so
    /// quads in the XY plane face the view. It then expresses that rotation in this object's local
    /// space, because the mesh is drawn under its transform. Plane mode leaves the facing
    /// unchanged.
    /// </summary>
    void UpdateFaceDirection()
    {
        if (rendering.rendererType == GSSimpleParticleRendererType.Billboard || rendering.rendererType == GSSimpleParticleRendererType.Mesh)
        {
            var cam = Camera;
            Vector3 look = cam.transform.TransformDirection(Vector3.forward);

            facingDir = Quaternion.LookRotation(look, cam.transform.up);

            facingDir = Quaternion.Inverse(transform.rotation) * facingDir;
        }
    }

    public Quaternion GetFaceDirection()
    {
        return facingDir;
    }

    /// <summary>
    /// Drives emission timing, and nothing spawns until startDelay has passed. After startDelay
    /// plus duration, a non-looping system stops spawning and halts entirely startLifetime later,
    /// while a looping one wraps its clock and re-arms its bursts. For example, with delay 1 and
    /// duration 5, a time of 6.02 wraps to 0.02, so the delay applies again on each loop.
    /// </summary>
    void SystemUpdate(float deltaTime, Vector3 curPosition)
    {
        if (stop)
            return;

        curTime += deltaTime;
        spawnTime += deltaTime;

        if (curTime < startDelay)
            return;

        if (curTime > startDelay + duration)
        {
            if (!loop)
            {
                if (curTime > startDelay + duration + startLifetime)
                    stop = true;

                return;
            }
            else
            {
                curTime = curTime % (startDelay + duration);
                if (emit.burst.enable)
                {
                    emit.burst.Refresh();
                }
            }
        }

        // At most one rate-based spawn happens per update, and the timer resets to 0 instead of
        // carrying the remainder, so frames longer than 1/rate emit below the set rate. A rate of
        // 0 gives an infinite interval, leaving only bursts.
        if (spawnTime >= 1f / emit.rate && pTable.Count < maxParticleCount)
        {
            AddOneParticle(curPosition);
            spawnTime = 0;
        }

        int leftParticleCount = maxParticleCount - pTable.Count;

        // Bursts are clamped to the remaining capacity, and the burst clock only advances while
        // capacity remains.
        if (emit.burst.enable && leftParticleCount > 0)
        {
            int cnt = emit.burst.UpdateBurst(deltaTime);

            cnt = Mathf.Min(cnt, leftParticleCount);
            for (int i = 0; i < cnt; i++)
            {
                AddOneParticle(curPosition);
            }
        }
    }

    void MainThreadUpdate()
    {
        UpdateTansform();
        UpdateMesh();
    }

    /// <summary>
    /// Spawning runs first so new particles are stepped and drawn in the same frame, and the mesh
    /// upload comes last.
    /// </summary>
    void UpdateAll(float deltaTime)
    {
        if (stop)
            return;

        var curPosition = gameObject.transform.position;

        SystemUpdate(deltaTime, curPosition);
        InnerUpdate(deltaTime, curPosition);

        MainThreadUpdate();
    }

    /// <summary>
    /// LateUpdate runs after all Update calls this frame, so the camera and transform state are
    /// final when the facing is computed.
    /// </summary>
    void LateUpdate()
    {
        UpdateAll(Time.deltaTime);
    }

    [Serializable]
    public class UVModule
    {
        public static Vector2[] defaultUV = new Vector2[] { new Vector2(0, 0), new Vector2(0, 1), new Vector2(1, 1), new Vector2(1, 0) };

        public int startFrame;
        public int widthTile = 1;
        public int heightTile = 1;
        public int cycles = 1;
        Vector2[] uvs = new Vector2[4];

        /// <summary>
        /// Picks a frame from a widthTile × heightTile sheet by age: frame = floor(now × cycles ×
        /// total) mod total, column = frame mod width, and the row is flipped against the height.
        /// For example, 4×2 tiles with cycles 1 and now 0.7 give frame 5, column 1 and row 1, so u
        /// spans 0.25 to 0.5 and v spans 0 to 0.5. A single-tile sheet returns the shared full-quad
        /// UVs, and every result is a buffer shared by all callers.
        /// </summary>
        public Vector2[] GetUV(float now)
        {
            int total = widthTile * heightTile;
            if (total <= 1)
                return defaultUV;
            int frame = Mathf.FloorToInt(now * cycles * total) % total;

            float x = frame % widthTile;
            float y = (frame - x) / widthTile;

            y = heightTile - 1 - y;
            uvs[0].x = x / widthTile;
            uvs[0].y = y / heightTile;

            uvs[1].x = x / widthTile;
            uvs[1].y = (y + 1) / heightTile;

            uvs[2].x = (x + 1) / widthTile;
            uvs[2].y = (y + 1) / heightTile;

            uvs[3].x = (x + 1) / widthTile;
            uvs[3].y = y / heightTile;

            return uvs;
        }
    }

    [Serializable]
    public class ShapeModule
    {
        public bool enable;
        public GSSimpleParticleShapeType shape;

        public float angle;

        public float radius = 5f;
        public ParticleSystemShapeMultiModeValue mode;
        public float spread = 0;
        

        public float length = 5f;
        public float width = 5f;
        public float height = 5f;

        public float arc = 45f;
        public float arcSpeed = 0.2f;

        public bool emitFromShell;
        public bool emitFromBase;
        public bool emitFromEdge;

        public bool randomDirection;
        public float randomizeDirection = 0f;
        public float spherizeDirection = 0;
    }

    [Serializable]
    public class Burst
    {
        public bool enable;

        public int burstMin;

        public int burstMax;

        public float time;

        float burstTime = 0;
        int burstCnt = 0;

        public int cycles = 1;//burst cnt
        public float interval = 1f; //burst time

        /// <summary>
        /// Each call advances the burst clock. Once the clock exceeds interval and fewer than
        /// cycles bursts have fired this loop, it fires one burst and restarts the clock; Unity's
        /// integer Range excludes its maximum, so the burst size runs from burstMin to burstMax -
        /// 1.
        /// </summary>
        public int UpdateBurst(float deltaTime)
        {
            int burstSize = 0;

            burstTime += deltaTime;

            if (burstCnt < cycles && burstTime > interval)
            {
                burstCnt++;
                burstTime = 0;
                burstSize = UnityEngine.Random.Range(burstMin, burstMax);
            }

            return burstSize;
        }

        /// <summary>
        /// Re-arms the bursts; called from Refresh and at each loop wrap.
        /// </summary>
        public void Refresh()
        {
            burstTime = 0;
            burstCnt = 0;
        }
    }


    [Serializable]
    public class EmitModule
    {
        public float rate = 5f;
        public Burst burst = new Burst();

        public void Refresh()
        {
            burst.Refresh();
        }
    }


    [Serializable]
    public class SizeModule
    {
        GSSimpleParticleSystem particleSystem;

        public SizeModule(GSSimpleParticleSystem ps)
        {
            particleSystem = ps;
        }

        public AnimationCurve sizeCurve = new AnimationCurve(new Keyframe(0, 1), new Keyframe(1, 1));

        public ParticleSizeMode scaleMode = ParticleSizeMode.Local;
        Vector3 scale = Vector3.one;

        /// <summary>
        /// Sets the per-axis factor applied to particle size and motion, since the mesh is drawn
        /// under the full world scale. Hierarchy uses 1, Local multiplies by local over world scale
        /// to cancel parent scaling, and Shape uses 1 over world scale to cancel all of it. For
        /// example, a parent scale of 2 and an own scale of 1 give a world scale of 2, so Local
        /// yields 0.5, which renders at 0.5 × 2 = 1.
        /// </summary>
        public void Refresh()
        {
            if (particleSystem.renderingType == RenderingType.MeshRenderer)
            {
                if (scaleMode == ParticleSizeMode.Hierarchy)
                {
                    scale.x = 1f;
                    scale.y = 1f;
                    scale.z = 1f;
                }
                else if (scaleMode == ParticleSizeMode.Local)
                {
                    scale.x = particleSystem.transform.localScale.x / particleSystem.transform.lossyScale.x;
                    scale.y = particleSystem.transform.localScale.y / particleSystem.transform.lossyScale.y;
                    scale.z = particleSystem.transform.localScale.z / particleSystem.transform.lossyScale.z;
                }
                else if (scaleMode == ParticleSizeMode.Shape)
                {
                    scale.x = 1f / particleSystem.transform.lossyScale.x;
                    scale.y = 1f / particleSystem.transform.lossyScale.y;
                    scale.z = 1f / particleSystem.transform.lossyScale.z;
                }
            }
        }

        public Vector3 GetLocalSize()
        {
            return scale;
        }

        /// <summary>
        /// Curve sample at the particle's age times the scale factor; the caller multiplies in
        /// startSize.
        /// </summary>
        public Vector3 GetSize(float now)
        {
            return sizeCurve.Evaluate(now) * scale;
        }
    }


    [Serializable]
    public class ColorModule
    {
        public bool enable;
        public Gradient colorOverLifeTime;

        /// <summary>
        /// The gradient is evaluated directly, so it must be assigned whenever enable is set.
        /// </summary>
        public Color GetColor(float now)
        {
            return colorOverLifeTime.Evaluate(now);
        }
    }

    [Serializable]
    public class VelocityModule
    {
        public bool enable;
        public Vector3 maxVelocity = Vector3.zero;
        public Vector3 minVelocity = Vector3.zero;

        Vector3 velocity = Vector3.zero;

        /// <summary>
        /// Draws a random per-axis velocity, stores it in the module field and returns it; each
        /// spawn overwrites the stored value.
        /// </summary>
        public Vector3 GetStartVelocity()
        {
            velocity.x = UnityEngine.Random.Range(minVelocity.x, maxVelocity.x);
            velocity.y = UnityEngine.Random.Range(minVelocity.y, maxVelocity.y);
            velocity.z = UnityEngine.Random.Range(minVelocity.z, maxVelocity.z);

            return velocity;
        }

        public Vector3 GetVelocity(float now)
        {
            return velocity;
        }
    }

    [Serializable]
    public class RotationModule
    {
        public bool enable;

        public Vector3 minAngularVelocity = Vector3.zero;

        public Vector3 maxAngularVelocity = Vector3.zero;

        Vector3 aVelocity = Vector3.zero;

        /// <summary>
        /// Draws a random angular velocity per axis in degrees per second; z is negated, so a
        /// positive range spins the opposite way about z.
        /// </summary>
        public Vector3 GetStartRotation()
        {
            aVelocity.x = UnityEngine.Random.Range(minAngularVelocity.x, maxAngularVelocity.x);
            aVelocity.y = UnityEngine.Random.Range(minAngularVelocity.y, maxAngularVelocity.y);
            aVelocity.z = -UnityEngine.Random.Range(minAngularVelocity.z, maxAngularVelocity.z);

            return aVelocity;
        }
    }

    /// <summary>
    /// The renderer type decides whether quads face the camera; ResetSortingLayer applies the
    /// sorting layer name and order to the MeshRenderer.
    /// </summary>
    [Serializable]
    public class ParticleRenderer
    {
        public GSSimpleParticleRendererType rendererType = GSSimpleParticleRendererType.Billboard;
        public string sortingLayerName;
        int sortingLayerID;
        public int orderInLayer;

        public Material material;
    }
}
