/// <summary>
/// Holds only a center id, which Room.Add writes as the room's center_id.
/// </summary>
public class Center
{
    public int center_id;
}
