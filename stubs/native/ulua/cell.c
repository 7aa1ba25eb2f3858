/*
 * Stand-in for the unit grid that the battle code (WELRODEX.CellDLL / CellPatition) calls in the
 * native library: one grid per battle index, units kept by the cell of their centre, and the circle,
 * rect, sector and neighbour queries answered with the team and unit filters. A unit matches when
 * (team & teamFilter) != 0 and, for its unit filter, (filter & unitFilter) != 0, or
 * (filter & unitFilter) == unitFilter when filterAnd is set. A unit is inside a shape when its
 * circle (centre and radius) touches it. Results are the net ids, nearest to the query centre first.
 */
#include <math.h>
#include <stdlib.h>
#include <string.h>
#include "ulua.h"

#define CELL_SIZE 8.0
#define CELL_BUCKETS 1024
#define CELL_MAX_GRIDS 16

typedef struct cell_unit {
    int net_id;
    double x, y, radius;
    int filter, team;
    long cx, cy;
    struct cell_unit *next;     /* next unit in the same bucket */
} cell_unit;

typedef struct {
    int used, idx;
    double max_radius;
    cell_unit *buckets[CELL_BUCKETS];
} cell_grid;

static cell_grid grids[CELL_MAX_GRIDS];

static cell_grid *grid_get(int idx, int create)
{
    int i, free_slot = -1;
    for (i = 0; i < CELL_MAX_GRIDS; i++) {
        if (grids[i].used && grids[i].idx == idx)
            return &grids[i];
        if (!grids[i].used && free_slot < 0)
            free_slot = i;
    }
    if (!create || free_slot < 0)
        return NULL;
    memset(&grids[free_slot], 0, sizeof(cell_grid));
    grids[free_slot].used = 1;
    grids[free_slot].idx = idx;
    return &grids[free_slot];
}

static long cell_of(double v)
{
    return (long)floor(v / CELL_SIZE);
}

static unsigned bucket_of(long cx, long cy)
{
    return (unsigned)(((unsigned long)cx * 73856093UL) ^ ((unsigned long)cy * 19349663UL)) % CELL_BUCKETS;
}

static void bucket_link(cell_grid *g, cell_unit *u)
{
    unsigned b;
    u->cx = cell_of(u->x);
    u->cy = cell_of(u->y);
    b = bucket_of(u->cx, u->cy);
    u->next = g->buckets[b];
    g->buckets[b] = u;
}

static cell_unit *bucket_unlink(cell_grid *g, int net_id)
{
    unsigned b;
    for (b = 0; b < CELL_BUCKETS; b++) {
        cell_unit **p = &g->buckets[b];
        for (; *p; p = &(*p)->next) {
            if ((*p)->net_id == net_id) {
                cell_unit *u = *p;
                *p = u->next;
                return u;
            }
        }
    }
    return NULL;
}

static cell_unit *unit_find(cell_grid *g, int net_id)
{
    unsigned b;
    cell_unit *u;
    for (b = 0; b < CELL_BUCKETS; b++)
        for (u = g->buckets[b]; u; u = u->next)
            if (u->net_id == net_id)
                return u;
    return NULL;
}

ULUA_API void CAddUnit(double posX, double posY, int netId, double radius, int filter, int teamIdx, int idx)
{
    cell_grid *g = grid_get(idx, 1);
    cell_unit *u;
    if (!g)
        return;
    free(bucket_unlink(g, netId));
    u = (cell_unit *)calloc(1, sizeof(cell_unit));
    u->net_id = netId;
    u->x = posX;
    u->y = posY;
    u->radius = radius;
    u->filter = filter;
    u->team = teamIdx;
    if (radius > g->max_radius)
        g->max_radius = radius;
    bucket_link(g, u);
}

ULUA_API void CRemoveUnit(int netId, int idx)
{
    cell_grid *g = grid_get(idx, 0);
    if (g)
        free(bucket_unlink(g, netId));
}

ULUA_API void CUpdateUnitPos(int netId, double newX, double newY, double oldX, double oldY, int idx)
{
    cell_grid *g = grid_get(idx, 0);
    cell_unit *u;
    (void)oldX;
    (void)oldY;
    if (!g || !(u = unit_find(g, netId)))
        return;
    u->x = newX;
    u->y = newY;
    if (cell_of(newX) != u->cx || cell_of(newY) != u->cy) {
        bucket_unlink(g, netId);
        bucket_link(g, u);
    }
}

ULUA_API void CSetUnitFilter(int netID, int newFilter, int idx)
{
    cell_grid *g = grid_get(idx, 0);
    cell_unit *u;
    if (g && (u = unit_find(g, netID)))
        u->filter = newFilter;
}

ULUA_API void CSetUnitTeam(int netId, int teamIdx, int idx)
{
    cell_grid *g = grid_get(idx, 0);
    cell_unit *u;
    if (g && (u = unit_find(g, netId)))
        u->team = teamIdx;
}

/* A query: the shape test, its bounding circle, and the filters. */
typedef struct {
    int kind;                   /* 0 circle, 1 rect, 2 sector */
    double x, y, radius;        /* centre; radius of the circle or sector */
    double dx, dy, half_w, half_h;  /* rect: unit direction of its height, half sizes */
    double cos_half;            /* sector: cosine of half its angle */
    int team_filter, unit_filter, filter_and, exclude;
} cell_query;

static int query_hit(const cell_query *q, const cell_unit *u)
{
    double rx = u->x - q->x, ry = u->y - q->y, d;
    if ((u->team & q->team_filter) == 0 || u->net_id == q->exclude)
        return 0;
    if (q->filter_and ? (u->filter & q->unit_filter) != q->unit_filter : (u->filter & q->unit_filter) == 0)
        return 0;
    d = sqrt(rx * rx + ry * ry);
    if (q->kind == 1) {
        double along = rx * q->dx + ry * q->dy, across = rx * q->dy - ry * q->dx;
        return fabs(along) <= q->half_h + u->radius && fabs(across) <= q->half_w + u->radius;
    }
    if (d > q->radius + u->radius)
        return 0;
    if (q->kind == 2 && d > u->radius)
        return (rx * q->dx + ry * q->dy) / d >= q->cos_half;
    return 1;
}

static int run_query(cell_grid *g, const cell_query *q, double reach, int *output, int outputMax)
{
    double dist[256];
    int count = 0, i;
    long cx, cy, x0, x1, y0, y1;
    cell_unit *u;
    if (!g || outputMax <= 0)
        return 0;
    if (outputMax > 256)
        outputMax = 256;
    reach += g->max_radius;
    x0 = cell_of(q->x - reach);
    x1 = cell_of(q->x + reach);
    y0 = cell_of(q->y - reach);
    y1 = cell_of(q->y + reach);
    for (cx = x0; cx <= x1; cx++) {
        for (cy = y0; cy <= y1; cy++) {
            for (u = g->buckets[bucket_of(cx, cy)]; u; u = u->next) {
                double d;
                if (u->cx != cx || u->cy != cy || !query_hit(q, u))
                    continue;
                d = (u->x - q->x) * (u->x - q->x) + (u->y - q->y) * (u->y - q->y);
                /* keep the nearest outputMax, nearest first */
                for (i = count; i > 0 && (dist[i - 1] > d || (dist[i - 1] == d && output[i - 1] > u->net_id)); i--) {
                    if (i < outputMax) {
                        dist[i] = dist[i - 1];
                        output[i] = output[i - 1];
                    }
                }
                if (i < outputMax) {
                    dist[i] = d;
                    output[i] = u->net_id;
                    if (count < outputMax)
                        count++;
                }
            }
        }
    }
    return count;
}

static void query_init(cell_query *q, int kind, double x, double y, int teamFilter, int unitFilter, int filterAnd)
{
    memset(q, 0, sizeof(*q));
    q->kind = kind;
    q->x = x;
    q->y = y;
    q->team_filter = teamFilter;
    q->unit_filter = unitFilter;
    q->filter_and = filterAnd;
    q->exclude = -1;
}

ULUA_API int CGetUnitInCircle(double center_x, double center_y, double radius, int *output, int outputMax,
                              int teamFilter, int unitFilter, int filterAnd, int idx)
{
    cell_query q;
    query_init(&q, 0, center_x, center_y, teamFilter, unitFilter, filterAnd);
    q.radius = radius;
    return run_query(grid_get(idx, 0), &q, radius, output, outputMax);
}

/* rectWidth across the direction (rectRotateX, rectRotateY), rectHeight along it, centred */
ULUA_API int CGetUnitInRect(double center_x, double center_y, double rectWidth, double rectHeight,
                            double rectRotateX, double rectRotateY, int *output, int outputMax,
                            int teamFilter, int unitFilter, int filterAnd, int idx)
{
    cell_query q;
    double len = sqrt(rectRotateX * rectRotateX + rectRotateY * rectRotateY);
    query_init(&q, 1, center_x, center_y, teamFilter, unitFilter, filterAnd);
    q.dx = len > 0 ? rectRotateX / len : 0;
    q.dy = len > 0 ? rectRotateY / len : 1;
    q.half_w = rectWidth / 2;
    q.half_h = rectHeight / 2;
    return run_query(grid_get(idx, 0), &q, sqrt(q.half_w * q.half_w + q.half_h * q.half_h), output, outputMax);
}

/* the sector faces the point (fatest_x, fatest_y) and spans theta radians in all */
ULUA_API int CGetUnitInSector(double center_x, double center_y, double radius, double fatest_x, double fatest_y,
                              double theta, int *output, int outputMax, int teamFilter, int unitFilter,
                              int filterAnd, int idx)
{
    cell_query q;
    double dx = fatest_x - center_x, dy = fatest_y - center_y, len = sqrt(dx * dx + dy * dy);
    query_init(&q, 2, center_x, center_y, teamFilter, unitFilter, filterAnd);
    q.radius = radius;
    q.dx = len > 0 ? dx / len : 0;
    q.dy = len > 0 ? dy / len : 1;
    q.cos_half = cos(theta / 2);
    return run_query(grid_get(idx, 0), &q, radius, output, outputMax);
}

ULUA_API int CGetNeighbors(int netID, double range, int *output, int outputMax, int teamFilter, int unitFilter, int idx)
{
    cell_grid *g = grid_get(idx, 0);
    cell_unit *u = g ? unit_find(g, netID) : NULL;
    cell_query q;
    if (!u)
        return 0;
    query_init(&q, 0, u->x, u->y, teamFilter, unitFilter, 0);
    q.radius = range;
    q.exclude = netID;
    return run_query(g, &q, range, output, outputMax);
}
