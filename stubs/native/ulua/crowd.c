/*
 * Stand-in for the navigation and crowd exports that the battle code (WELRODEX.CSNavigation) calls
 * in the native library. No navmesh data exists, so every navigation is flat open ground: the
 * nearest ground of a point is the point, a straight path is start and end, a ray hits nothing.
 * The crowd moves each agent with a target straight toward it at the agent's speed, speeding up
 * by its acceleration, and keeps it out of the obstacles (cylinders, boxes, oriented boxes);
 * setting an agent's position moves it there at once. Coordinates are (x, height, z); agents
 * move in the x/z plane.
 */
#include <float.h>
#include <math.h>
#include <stdlib.h>
#include <string.h>
#include "ulua.h"

#define NAV_MAX 8
#define NAV_MAX_OBSTACLES 512
#define NAV_PATH_LEN 260

enum { OBSTACLE_CYLINDER = 0, OBSTACLE_BOX = 1, OBSTACLE_ORIENTED_BOX = 2 };

typedef struct {
    int used, has_target;
    float pos[3], target[3];
    float radius, height, max_accel, max_speed, speed;
    int update_flags, avoidance_type;
} nav_agent;

typedef struct {
    int used, type;
    float pos[3], radius, height;   /* cylinder: base centre */
    float bmin[3], bmax[3];         /* box */
    float half[3], rot;             /* oriented box: centre in pos, half sizes, y rotation */
} nav_obstacle;

typedef struct {
    int used;
    char path[512];
    nav_agent *agents;
    int max_agents;
    nav_obstacle obstacles[NAV_MAX_OBSTACLES];
} nav_mesh;

typedef void (*nav_debug_callback)(const char *message);

static nav_mesh navs[NAV_MAX];
static float path_buf[NAV_PATH_LEN * 3];
static unsigned int rand_state = 12345u;
static nav_debug_callback debug_callback;

static nav_mesh *nav_get(int index)
{
    return index >= 0 && index < NAV_MAX && navs[index].used ? &navs[index] : NULL;
}

static nav_agent *agent_get(int navIndex, int idx)
{
    nav_mesh *n = nav_get(navIndex);
    return n && idx >= 0 && idx < n->max_agents && n->agents[idx].used ? &n->agents[idx] : NULL;
}

static void nav_free(nav_mesh *n)
{
    free(n->agents);
    memset(n, 0, sizeof(*n));
}

ULUA_API int loadNavigation(const char *szResPath)
{
    int i;
    for (i = 0; i < NAV_MAX; i++)
        if (navs[i].used && strcmp(navs[i].path, szResPath ? szResPath : "") == 0)
            return i;
    for (i = 0; i < NAV_MAX; i++) {
        if (!navs[i].used) {
            memset(&navs[i], 0, sizeof(nav_mesh));
            navs[i].used = 1;
            strncpy(navs[i].path, szResPath ? szResPath : "", sizeof(navs[i].path) - 1);
            return i;
        }
    }
    return -1;
}

ULUA_API int navRemoveNavigation(const char *szResPath)
{
    int i;
    for (i = 0; i < NAV_MAX; i++) {
        if (navs[i].used && strcmp(navs[i].path, szResPath ? szResPath : "") == 0) {
            nav_free(&navs[i]);
            return 1;
        }
    }
    return 0;
}

ULUA_API int navRemoveAllNavigation(void)
{
    int i;
    for (i = 0; i < NAV_MAX; i++)
        if (navs[i].used)
            nav_free(&navs[i]);
    return 1;
}

ULUA_API void RegisterDebugCallback(nav_debug_callback callback)
{
    debug_callback = callback;
}

ULUA_API int navGetNearestGround(int index, float posX, float posY, float posZ, float *x, float *y, float *z)
{
    if (!nav_get(index))
        return 0;
    *x = posX;
    *y = posY;
    *z = posZ;
    return 1;
}

ULUA_API int navFindStraightPath(int index, float posBeginX, float posBeginY, float posBeginZ,
                                 float posEndX, float posEndY, float posEndZ, float **output)
{
    *output = path_buf;
    if (!nav_get(index))
        return -1;
    path_buf[0] = posBeginX;
    path_buf[1] = posBeginY;
    path_buf[2] = posBeginZ;
    path_buf[3] = posEndX;
    path_buf[4] = posEndY;
    path_buf[5] = posEndZ;
    return 2;
}

ULUA_API int navFindRandomPointAroundCircle(int navIndex, float centerX, float centerY, float centerZ,
                                            float maxRadius, float *x, float *y, float *z)
{
    double a, r;
    if (!nav_get(navIndex))
        return 0;
    rand_state = rand_state * 1103515245u + 12345u;
    a = (rand_state >> 8) / 16777216.0 * 2 * M_PI;
    rand_state = rand_state * 1103515245u + 12345u;
    r = sqrt((rand_state >> 8) / 16777216.0) * maxRadius;
    *x = centerX + (float)(r * cos(a));
    *y = centerY;
    *z = centerZ + (float)(r * sin(a));
    return 1;
}

/* Returns the fraction of the ray walked before a hit; FLT_MAX when nothing is hit. */
ULUA_API float navRaycast(int index, float posBeginX, float posBeginY, float posBeginZ,
                          float posEndX, float posEndY, float posEndZ, float *x, float *y, float *z)
{
    (void)posBeginX;
    (void)posBeginY;
    (void)posBeginZ;
    if (!nav_get(index))
        return 0;
    *x = posEndX;
    *y = posEndY;
    *z = posEndZ;
    return FLT_MAX;
}

/* Pushes the point (x, z) with radius r, heading (hx, hz), out of the obstacle; out of a cylinder
 * met head-on it is pushed a little sideways, so that it slides round instead of stopping. */
static void obstacle_push(const nav_obstacle *o, float *x, float *z, float r, float headx, float headz)
{
    float cx, cz, lx, lz, hx, hz, c = 1, s = 0;
    if (o->type == OBSTACLE_CYLINDER) {
        float dx = *x - o->pos[0], dz = *z - o->pos[2], d = sqrtf(dx * dx + dz * dz), min = o->radius + r;
        if (d >= min)
            return;
        if (d < 1e-6f || fabsf(dx * headz - dz * headx) < 0.05f * d) {
            dx -= headz * 0.2f * (d > 1e-6f ? d : 1);
            dz += headx * 0.2f * (d > 1e-6f ? d : 1);
            d = sqrtf(dx * dx + dz * dz);
        }
        *x = o->pos[0] + dx / d * min;
        *z = o->pos[2] + dz / d * min;
        return;
    }
    if (o->type == OBSTACLE_BOX) {
        cx = (o->bmin[0] + o->bmax[0]) / 2;
        cz = (o->bmin[2] + o->bmax[2]) / 2;
        hx = (o->bmax[0] - o->bmin[0]) / 2 + r;
        hz = (o->bmax[2] - o->bmin[2]) / 2 + r;
    } else {
        cx = o->pos[0];
        cz = o->pos[2];
        hx = o->half[0] + r;
        hz = o->half[2] + r;
        c = cosf(o->rot);
        s = sinf(o->rot);
    }
    lx = (*x - cx) * c + (*z - cz) * s;
    lz = -(*x - cx) * s + (*z - cz) * c;
    if (fabsf(lx) >= hx || fabsf(lz) >= hz)
        return;
    if (hx - fabsf(lx) < hz - fabsf(lz))
        lx = lx < 0 ? -hx : hx;
    else
        lz = lz < 0 ? -hz : hz;
    *x = cx + lx * c - lz * s;
    *z = cz + lx * s + lz * c;
}

static void agent_step(nav_mesh *n, nav_agent *a, float dt)
{
    float dx = a->target[0] - a->pos[0], dz = a->target[2] - a->pos[2];
    float d = sqrtf(dx * dx + dz * dz), step;
    int i;
    if (!a->has_target || d < 1e-4f) {
        a->speed = 0;
        return;
    }
    a->speed = a->max_accel > 0 ? fminf(a->max_speed, a->speed + a->max_accel * dt) : a->max_speed;
    step = a->speed * dt;
    if (step >= d) {
        a->pos[0] = a->target[0];
        a->pos[2] = a->target[2];
        a->speed = 0;
    } else {
        a->pos[0] += dx / d * step;
        a->pos[2] += dz / d * step;
    }
    a->pos[1] = a->target[1];
    for (i = 0; i < NAV_MAX_OBSTACLES; i++)
        if (n->obstacles[i].used)
            obstacle_push(&n->obstacles[i], &a->pos[0], &a->pos[2], a->radius, dx / d, dz / d);
}

ULUA_API void navUpdate(float dt)
{
    int i, j;
    for (i = 0; i < NAV_MAX; i++)
        if (navs[i].used)
            for (j = 0; j < navs[i].max_agents; j++)
                if (navs[i].agents[j].used)
                    agent_step(&navs[i], &navs[i].agents[j], dt);
}

static nav_obstacle *obstacle_new(int index, int type, unsigned *ref)
{
    nav_mesh *n = nav_get(index);
    int i;
    if (!n)
        return NULL;
    for (i = 0; i < NAV_MAX_OBSTACLES; i++) {
        if (!n->obstacles[i].used) {
            memset(&n->obstacles[i], 0, sizeof(nav_obstacle));
            n->obstacles[i].used = 1;
            n->obstacles[i].type = type;
            *ref = (unsigned)i;
            return &n->obstacles[i];
        }
    }
    return NULL;
}

static nav_obstacle *obstacle_get(int index, unsigned ref)
{
    nav_mesh *n = nav_get(index);
    return n && ref < NAV_MAX_OBSTACLES && n->obstacles[ref].used ? &n->obstacles[ref] : NULL;
}

ULUA_API unsigned navAddObstacle(int index, float x, float y, float z, float radius, float height)
{
    unsigned ref = (unsigned)-1;
    nav_obstacle *o = obstacle_new(index, OBSTACLE_CYLINDER, &ref);
    if (o) {
        o->pos[0] = x;
        o->pos[1] = y;
        o->pos[2] = z;
        o->radius = radius;
        o->height = height;
    }
    return ref;
}

ULUA_API unsigned navAddBoxObstacleAABB(int index, float bminX, float bminY, float bminZ, float bmaxX, float bmaxY, float bmaxZ)
{
    unsigned ref = (unsigned)-1;
    nav_obstacle *o = obstacle_new(index, OBSTACLE_BOX, &ref);
    if (o) {
        o->bmin[0] = bminX;
        o->bmin[1] = bminY;
        o->bmin[2] = bminZ;
        o->bmax[0] = bmaxX;
        o->bmax[1] = bmaxY;
        o->bmax[2] = bmaxZ;
    }
    return ref;
}

ULUA_API unsigned navAddBoxObstacle(int index, float x, float y, float z, float halfsizeX, float halfsizeY, float halfsizeZ, float yRadians)
{
    unsigned ref = (unsigned)-1;
    nav_obstacle *o = obstacle_new(index, OBSTACLE_ORIENTED_BOX, &ref);
    if (o) {
        o->pos[0] = x;
        o->pos[1] = y;
        o->pos[2] = z;
        o->half[0] = halfsizeX;
        o->half[1] = halfsizeY;
        o->half[2] = halfsizeZ;
        o->rot = yRadians;
    }
    return ref;
}

ULUA_API void navRemoveObstacle(int index, unsigned reference)
{
    nav_obstacle *o = obstacle_get(index, reference);
    if (o)
        o->used = 0;
}

ULUA_API void navMoveObstacle(int index, unsigned reference, float x, float y, float z)
{
    nav_obstacle *o = obstacle_get(index, reference);
    float dx, dy, dz;
    if (!o)
        return;
    dx = x - o->pos[0];
    dy = y - o->pos[1];
    dz = z - o->pos[2];
    if (o->type == OBSTACLE_BOX) {
        dx = x - (o->bmin[0] + o->bmax[0]) / 2;
        dy = y - o->bmin[1];
        dz = z - (o->bmin[2] + o->bmax[2]) / 2;
        o->bmin[0] += dx; o->bmax[0] += dx;
        o->bmin[1] += dy; o->bmax[1] += dy;
        o->bmin[2] += dz; o->bmax[2] += dz;
        return;
    }
    o->pos[0] += dx;
    o->pos[1] += dy;
    o->pos[2] += dz;
}

ULUA_API int navGetObstacleType(int navIndex, unsigned reference)
{
    nav_obstacle *o = obstacle_get(navIndex, reference);
    return o ? o->type : -1;
}

ULUA_API int navGetObstacleCylinder(int navIndex, unsigned reference, float *x, float *y, float *z, float *h, float *r)
{
    nav_obstacle *o = obstacle_get(navIndex, reference);
    if (!o || o->type != OBSTACLE_CYLINDER)
        return 0;
    *x = o->pos[0];
    *y = o->pos[1];
    *z = o->pos[2];
    *h = o->height;
    *r = o->radius;
    return 1;
}

ULUA_API int navGetObstacleBox(int navIndex, unsigned reference, float *bminX, float *bminY, float *bminZ,
                               float *bmaxX, float *bmaxY, float *bmaxZ)
{
    nav_obstacle *o = obstacle_get(navIndex, reference);
    if (!o || o->type != OBSTACLE_BOX)
        return 0;
    *bminX = o->bmin[0];
    *bminY = o->bmin[1];
    *bminZ = o->bmin[2];
    *bmaxX = o->bmax[0];
    *bmaxY = o->bmax[1];
    *bmaxZ = o->bmax[2];
    return 1;
}

/* rot1, rot2: cosine and sine of half the y rotation, as Detour keeps them */
ULUA_API int navGetObstacleOrientedBox(int navIndex, unsigned reference, float *x, float *y, float *z,
                                       float *rx, float *ry, float *rz, float *rot1, float *rot2)
{
    nav_obstacle *o = obstacle_get(navIndex, reference);
    if (!o || o->type != OBSTACLE_ORIENTED_BOX)
        return 0;
    *x = o->pos[0];
    *y = o->pos[1];
    *z = o->pos[2];
    *rx = o->half[0];
    *ry = o->half[1];
    *rz = o->half[2];
    *rot1 = cosf(o->rot / 2);
    *rot2 = sinf(o->rot / 2);
    return 1;
}

ULUA_API void navCreateCrowd(int navIndex, int maxAgents, float maxAgentRadius)
{
    nav_mesh *n = nav_get(navIndex);
    (void)maxAgentRadius;
    if (!n || maxAgents <= 0)
        return;
    free(n->agents);
    n->agents = (nav_agent *)calloc((size_t)maxAgents, sizeof(nav_agent));
    n->max_agents = maxAgents;
}

ULUA_API int navAddCrowdAgent(int navIndex, float x, float y, float z, float radius, float height,
                              float maxAcceleration, float maxSpeed, float pathOptimizationRange,
                              float collisionQueryRange)
{
    nav_mesh *n = nav_get(navIndex);
    int i;
    (void)pathOptimizationRange;
    (void)collisionQueryRange;
    if (!n)
        return -1;
    for (i = 0; i < n->max_agents; i++) {
        nav_agent *a = &n->agents[i];
        if (!a->used) {
            memset(a, 0, sizeof(*a));
            a->used = 1;
            a->pos[0] = x;
            a->pos[1] = y;
            a->pos[2] = z;
            a->radius = radius;
            a->height = height;
            a->max_accel = maxAcceleration;
            a->max_speed = maxSpeed;
            return i;
        }
    }
    return -1;
}

ULUA_API void navRemoveCrowdAgent(int navIndex, int idx)
{
    nav_agent *a = agent_get(navIndex, idx);
    if (a)
        a->used = 0;
}

ULUA_API int navGetCrowdAgentTarget(int navIndex, int idx, float *x, float *y, float *z)
{
    nav_agent *a = agent_get(navIndex, idx);
    if (!a || !a->has_target)
        return 0;
    *x = a->target[0];
    *y = a->target[1];
    *z = a->target[2];
    return 1;
}

ULUA_API int navSetCrowdAgentTarget(int navIndex, int idx, float x, float y, float z)
{
    nav_agent *a = agent_get(navIndex, idx);
    if (!a)
        return 0;
    a->target[0] = x;
    a->target[1] = y;
    a->target[2] = z;
    a->has_target = 1;
    return 1;
}

ULUA_API void navResetCrowdAgentTarget(int navIndex, int idx)
{
    nav_agent *a = agent_get(navIndex, idx);
    if (a) {
        a->has_target = 0;
        a->speed = 0;
    }
}

ULUA_API int navGetCrowdAgentPos(int navIndex, int idx, float *x, float *y, float *z)
{
    nav_agent *a = agent_get(navIndex, idx);
    if (!a)
        return 0;
    *x = a->pos[0];
    *y = a->pos[1];
    *z = a->pos[2];
    return 1;
}

ULUA_API int navSetCrowdAgentPos(int navIndex, int idx, float x, float y, float z)
{
    nav_agent *a = agent_get(navIndex, idx);
    if (!a)
        return 0;
    a->pos[0] = x;
    a->pos[1] = y;
    a->pos[2] = z;
    a->speed = 0;
    return 1;
}

ULUA_API int navSetCrowdAgentSpeed(int navIndex, int idx, float speed)
{
    nav_agent *a = agent_get(navIndex, idx);
    if (!a)
        return 0;
    a->max_speed = speed;
    if (a->speed > speed)
        a->speed = speed;
    return 1;
}

ULUA_API int navSetCrowdAgentUpdateFlag(int navIndex, int idx, int newflag)
{
    nav_agent *a = agent_get(navIndex, idx);
    if (!a)
        return 0;
    a->update_flags = newflag;
    return 1;
}

ULUA_API int navSetCrowdAgentObstacleAvoidanceType(int navIndex, int idx, int newType)
{
    nav_agent *a = agent_get(navIndex, idx);
    if (!a)
        return 0;
    a->avoidance_type = newType;
    return 1;
}

/* The agent's path: where it is and, when it has one, its target. */
ULUA_API int navGetCrowdAgentPath(int index, int idx, float **output)
{
    nav_agent *a = agent_get(index, idx);
    *output = path_buf;
    if (!a)
        return 0;
    memcpy(path_buf, a->pos, sizeof(a->pos));
    if (!a->has_target)
        return 1;
    memcpy(path_buf + 3, a->target, sizeof(a->target));
    return 2;
}

ULUA_API void navsetObstacleAvoidanceParams(int navIndex, int index, float velBias, int adaptiveDivs,
                                            int adaptiveRings, int adaptiveDepth)
{
    (void)navIndex;
    (void)index;
    (void)velBias;
    (void)adaptiveDivs;
    (void)adaptiveRings;
    (void)adaptiveDepth;
}
