/// <summary>
/// Field names match the keys of the sheet JSON so LitJson can map them. Renaming a
/// field breaks the mapping.
/// </summary>
[System.Serializable]
public class SheetData
{
    public string filename;
    public Frame frame;
    public bool rotated;
    public bool trimmed;
    public SpriteSourceSize spriteSourceSize;
    public SourceSize sourceSize;
}
[System.Serializable]
public class SpriteSourceSize
{
    public int x;
    public int y;
    public int w;
    public int h;
}
[System.Serializable]
public class SourceSize
{
    public int w;
    public int h;
}
[System.Serializable]
public class Frame
{
    public int x;
    public int y;
    public int w;
    public int h;
}
