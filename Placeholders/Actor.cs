// THROWAWAY placeholder for the build until the real class lands; deleted then.
namespace b { public class Actor { public int id; public bool isLeft; public int locIndex; } }
