namespace Engine
{
    // Base class of the engine's function objects (Notify); it needs no members here.
    public class FunctionBase
    {
    }
}
