/*
 * Builds rotated or cropped copies of a terrain's heightmap and splat alphamap into another
 * terrain. Each path reads the source data and centres it in a new grid with ResizeData or
 * ResizeAlphamapData. It may then rotate the grid about its centre, after which Resample or
 * ResampleAlphamapData fills the holes the rotation leaves. Finally it sets the target terrain's
 * resolution and writes the data. Rotated grids are sized by SmallestPOTScale; cut grids use
 * newSizeW and newSizeH.
 */
using UnityEngine;

public class TerrainTool : MonoBehaviour
{
    private SplatPrototype[] terrainTexs;
    public Terrain terrain;
    public Terrain newTerrain;
    public Terrain exportAlphamapTerrain;
    public string newTerrainName = "newTerrain";
    /// <summary>
    /// Rotation in degrees; both the grid sizing and the rotation use it.
    /// </summary>
    public float angle = -45;
    public int newTerrainResolution = 600;
    public int newSizeW=100;
    public int newSizeH=100;

    /// <summary>
    /// Returns an outputWidth by outputHeight grid filled with fill, with the source copied so that
    /// both centres match. The offset (outputWidth - width) / 2 truncates toward zero. Fitting 513
    /// into 1024 gives 255. Fitting 513 into 100 gives -206, so only source columns 206 to 305 land
    /// in the output and the rest are cropped.
    /// </summary>
    float[,] ResizeData(float[,] data, int width, int height, float fill, int outputWidth, int outputHeight)
    {
        float[,] outputData = new float[outputWidth, outputHeight];
        for (int x = 0; x < outputWidth; x++)
        {
            for (int y = 0; y < outputHeight; y++)
            {
                outputData[x, y] = fill;
            }
        }
        int distanceX = (outputWidth - width)/2;
        int distanceY = (outputHeight - height)/2;

        for (int x = 0; x < width; x++)
        {
            for (int y = 0; y < height; y++)
            {
                int newX = x + distanceX;
                int newY = y + distanceY;

                if (newX >= 0 && newY >= 0 && newX < outputWidth && newY < outputHeight)
                {
                    outputData[newX, newY] = data[x, y];
                }
            }
        }
        return outputData; 
    }

    /// <summary>
    /// Forward-maps each source cell by rotating it about (orix, oriy) and flooring the result.
    /// Cells rotated outside the grid are dropped. Target cells that no source cell lands on keep
    /// fill, leaving gaps for Resample to close. When two source cells floor to the same target,
    /// the later one in loop order wins.
    /// </summary>
    float[,] RotateHeight(float[,] data, int width, int height, int fill, float angle, int orix, int oriy)
    {
        float[,] newData = new float[width, height];
        for(int i=0;i<width;i++)
            for (int j = 0; j < height; j++)
            {
                newData[i, j] = fill;
            }
        float rad = angle * Mathf.PI / 180;
        for (int x = 0; x < width; x++)
        {
            for (int y = 0; y < height; y++)
            {
                int newX = Mathf.FloorToInt(Mathf.Cos(rad) * (x - orix) - Mathf.Sin(rad) * (y - oriy))+orix;
                int newY = Mathf.FloorToInt(Mathf.Sin(rad) * (x - orix) + Mathf.Cos(rad) * (y - oriy))+oriy;
                if (newX<0 || newX>width - 1 || newY<0 || newY>height - 1)
                    continue;
                newData[newX, newY] = data[x, y];
            }
        }
        return newData;
    }

    /// <summary>
    /// Alphamap form of ResizeData; all layers of a cell are copied together.
    /// </summary>
    float[,,] ResizeAlphamapData(float[,,] data, int width, int height, int layer, float fill, int outputWidth, int outputHeight)
    {
        float[,,] outputData = new float[outputWidth, outputHeight, layer];
        for (int x = 0; x < outputWidth; x++)
        {
            for (int y = 0; y < outputHeight; y++)
            {
                for(int l=0;l<layer;l++)
                    outputData[x, y, l] = fill;
            }
        }
        int distanceX = (outputWidth - width) / 2;
        int distanceY = (outputHeight - height) / 2;

        for (int x = 0; x < width; x++)
        {
            for (int y = 0; y < height; y++)
            {
                int newX = x + distanceX;
                int newY = y + distanceY;

                if (newX >= 0 && newY >= 0 && newX < outputWidth && newY < outputHeight)
                {
                    for (int l = 0; l < layer; l++)
                        outputData[newX, newY, l] = data[x, y, l];
                }
            }
        }
        return outputData;
    }


    /// <summary>
    /// Alphamap form of RotateHeight; all layers of a cell move to the same target cell.
    /// </summary>
    float[,,] RotateAlphamapData(float[,,] data, int width, int height,int layer, int fill, float angle, int orix, int oriy)
    {
        float[,,] newData = new float[width, height, layer];
        for (int i = 0; i < width; i++)
            for (int j = 0; j < height; j++)
            {
                for (int l = 0; l < layer; l++)
                    newData[i, j, l] = fill;
            }
        float rad = angle * Mathf.PI / 180;
        for (int x = 0; x < width; x++)
        {
            for (int y = 0; y < height; y++)
            {
                int newX = Mathf.FloorToInt(Mathf.Cos(rad) * (x - orix) - Mathf.Sin(rad) * (y - oriy)) + orix;
                int newY = Mathf.FloorToInt(Mathf.Sin(rad) * (x - orix) + Mathf.Cos(rad) * (y - oriy)) + oriy;
                if (newX < 0 || newX > width - 1 || newY < 0 || newY > height - 1)
                    continue;
                for (int l = 0; l < layer; l++)
                    newData[newX, newY, l] = data[x, y, l];
            }
        }
        return newData;
    }
    /// <summary>
    /// Picks the smallest of 256, 512, 1024, 2048 and 4096 that holds newWidth; above 4096 it falls
    /// back to the unscaled width.
    /// </summary>
    int SmallestPOTScale(int width, int newWidth)
    {
        float new0 = newWidth;
        if(new0 <=256f)
        {
            return 256;
        }else if (new0 <= 512f)
        {
            return 512;
        }
        else if (new0 <= 1024f)
        {
            return 1024;
        }
        else if (new0 <= 2048f)
        {
            return 2048;
        }
        else if (new0 <= 4096f)
        {
            return 4096;
        }
        else
            return width;
    }

    void RotateAlphamap(Terrain oriTerrain, Terrain newTerrain)
    {
        int oriWidth = oriTerrain.terrainData.alphamapWidth;
        int oriHeight = oriTerrain.terrainData.alphamapHeight;
        int alphamapLayers = oriTerrain.terrainData.alphamapLayers;
        float[,,] oriData = oriTerrain.terrainData.GetAlphamaps(0, 0, oriWidth, oriHeight);
        float rad = angle * Mathf.PI / 180;
        float sizeScale = 1;
        // A square turned by an angle needs |sin| + |cos| times its side to hold it. At -45
        // degrees that is about 1.414, so a side of 513 becomes 725, which SmallestPOTScale rounds
        // up to 1024.
        sizeScale = Mathf.Abs(Mathf.Sin(rad)) + Mathf.Abs(Mathf.Cos(rad));
        int newMatWidth = SmallestPOTScale(oriWidth, (int)(oriWidth * sizeScale));
        int newMatHeight = SmallestPOTScale(oriHeight, (int)(oriHeight * sizeScale));
        // The steps run in this order: grow and centre, rotate about the new centre, then fill the
        // holes the rotation created.
        oriData = ResizeAlphamapData(oriData, oriWidth, oriHeight, alphamapLayers, 0, newMatWidth, newMatHeight);
        oriData = RotateAlphamapData(oriData, newMatWidth, newMatHeight, alphamapLayers, 0, angle, newMatWidth / 2, newMatHeight / 2);
        oriData = ResampleAlphamapData(oriData, newMatWidth, newMatHeight, alphamapLayers);
        newTerrain.terrainData.alphamapResolution = newMatWidth;
        newTerrain.terrainData.SetAlphamaps(0, 0, oriData);
    }

    void RotateHeightmap(Terrain oriTerrain, Terrain newTerrain)
    {
        int oriWidth = oriTerrain.terrainData.heightmapWidth;
        int oriHeight = oriTerrain.terrainData.heightmapHeight;
        float[,] oriData = oriTerrain.terrainData.GetHeights(0, 0, oriWidth, oriHeight);
        float rad = angle * Mathf.PI / 180;
        float sizeScale = 1;
        // Uses the same bounding-size rule as the alphamap path, so both grids grow by the same
        // factor.
        sizeScale = Mathf.Abs(Mathf.Sin(rad)) + Mathf.Abs(Mathf.Cos(rad));
        int newMatWidth = SmallestPOTScale(oriWidth, (int)(oriWidth * sizeScale));
        int newMatHeight = SmallestPOTScale(oriHeight, (int)(oriHeight * sizeScale));
        oriData = ResizeData(oriData, oriWidth, oriHeight, 0, newMatWidth, newMatHeight);
        oriData = RotateHeight(oriData, newMatWidth, newMatHeight, 0, angle, newMatWidth / 2, newMatHeight / 2);
        oriData = Resample(oriData, newMatWidth, newMatHeight);
        newTerrain.terrainData.heightmapResolution = newMatWidth;
        newTerrain.terrainData.SetHeights(0, 0, oriData);
    }

    void CutAlphamap(Terrain oriTerrain, Terrain newTerrain)
    {
        int oriWidth = oriTerrain.terrainData.alphamapWidth;
        int oriHeight = oriTerrain.terrainData.alphamapHeight;
        int alphamapLayers = oriTerrain.terrainData.alphamapLayers;
        float[,,] oriData = oriTerrain.terrainData.GetAlphamaps(0, 0, oriWidth, oriHeight);
        float rad = angle * Mathf.PI / 180;
        float sizeScale = 1;
        sizeScale = Mathf.Abs(Mathf.Sin(rad)) + Mathf.Abs(Mathf.Cos(rad));
        int newMatWidth = newSizeW;
        int newMatHeight = newSizeH;
        oriData = ResizeAlphamapData(oriData, oriWidth, oriHeight, alphamapLayers, 0, newMatWidth, newMatHeight);
        // A zero angle maps each cell to itself, so this step passes the cropped data through
        // unchanged.
        oriData = RotateAlphamapData(oriData, newMatWidth, newMatHeight, alphamapLayers, 0, 0, newMatWidth / 2, newMatHeight / 2);
        oriData = ResampleAlphamapData(oriData, newMatWidth, newMatHeight, alphamapLayers);
        newTerrain.terrainData.alphamapResolution = newMatWidth;
        newTerrain.terrainData.SetAlphamaps(0, 0, oriData);
    }
    void CutHeightmap(Terrain oriTerrain, Terrain newTerrain)
    {
        int oriWidth = oriTerrain.terrainData.heightmapWidth;
        int oriHeight = oriTerrain.terrainData.heightmapHeight;
        float[,] oriData = oriTerrain.terrainData.GetHeights(0, 0, oriWidth, oriHeight);
        // Cropping uses the configured size directly and has no rotation step.
        int newMatWidth = newSizeW;
        int newMatHeight = newSizeH;
        oriData = ResizeData(oriData, oriWidth, oriHeight, 0, newMatWidth, newMatHeight);
        oriData = Resample(oriData, newMatWidth, newMatHeight);
        newTerrain.terrainData.heightmapResolution = newMatWidth;
        newTerrain.terrainData.SetHeights(0, 0, oriData);
    }

    /// <summary>
    /// Cells outside the grid read as 0.
    /// </summary>
    float GetData(float[,] data, int x, int y, int width, int height)
    {
        if (x < 0 || x > width - 1 || y < 0 || y > height - 1)
            return 0;
        return data[x, y];
    }

    /// <summary>
    /// Replaces each cell at or below 0 with the mean of its four neighbours, read from the input.
    /// Out-of-grid neighbours count as 0 but still count toward the divisor of 4; other cells are
    /// copied. Example: neighbours 0.2, 0.4, 0 and one outside the grid give 0.15. Cells that are
    /// genuinely 0 are averaged too.
    /// </summary>
    float[,] Resample(float[,] data, int width, int height)
    {
        float[,] newData = new float[width, height];
        for (int x = 0; x < width; x++)
        {
            for (int y = 0; y < height; y++)
            {
                if (data[x, y] <= 0)
                {
                    float sum = GetData(data, x - 1, y, width, height);
                    sum += GetData(data, x, y - 1, width, height);
                    sum += GetData(data, x + 1, y, width, height);
                    sum += GetData(data, x, y + 1, width, height);
                    newData[x, y] = sum / 4;
                }
                else
                    newData[x, y] = data[x, y];
            }
        }
        return newData;
    }
    float GetAlphaData(float[,,] data, int x, int y, int z, int width, int height)
    {
        if (x < 0 || x > width - 1 || y < 0 || y > height - 1)
            return 0;
        return data[x, y,z];
    }
    /// <summary>
    /// Fills each layer's empty cells as Resample does, then fixes the cell's weights. If all
    /// weights are 0, layer 0 gets full weight 1. If they sum above 1, each is divided by the sum,
    /// so 0.6 and 0.8 become about 0.43 and 0.57. Sums between 0 and 1 are kept.
    /// </summary>
    float[,,] ResampleAlphamapData(float[,,] data, int width, int height,int layer)
    {
        float[,,] newData = new float[width, height, layer];
        for (int x = 0; x < width; x++)
        {
            for (int y = 0; y < height; y++)
            {
                float weightSum = 0;
                for (int z = 0; z < layer; z++)
                {
                    if (data[x, y, z] <= 0)
                    {
                        float sum = GetAlphaData(data, x - 1, y, z, width, height);
                        sum += GetAlphaData(data, x, y - 1, z, width, height);
                        sum += GetAlphaData(data, x + 1, y, z, width, height);
                        sum += GetAlphaData(data, x, y + 1, z, width, height);
                        newData[x, y, z] = sum / 4;
                    }
                    else
                        newData[x, y, z] = data[x, y, z];
                    weightSum += newData[x, y, z];
                }
                if (weightSum <= 0)
                {
                    newData[x, y, 0] = 1;
                }
                else if (weightSum >1)
                {
                    for(int i=0;i<layer;i++)
                        newData[x, y, i] /= weightSum;
                }
            }
        }
        return newData;
    }

    public void CutTerrain()
    {
    }

    public void ExportTerrainAlphamap()
    {
    }
    public void GenRotateTerrain()
    {
    }
}
