// Stand-in for SEGATools' IP.BIN reader: it reads no boot sector and only holds what its caller
// puts in it.
namespace SEGATools.Security
{
    public class InitialProgramExtended
    {
        public string FileName { get; set; }
    }
}
