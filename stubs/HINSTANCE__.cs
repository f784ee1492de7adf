// Stand-in for the Windows SDK's module handle struct (HINSTANCE__), which has no managed
// counterpart here; the code only keeps pointers to it.
public struct HINSTANCE__
{
    public int unused;
}
