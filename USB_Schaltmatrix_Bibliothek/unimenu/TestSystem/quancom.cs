/*
 * Static fields open two cards through qlib32 when quancom is first accessed and keep the returned
 * handles. DatenPort.Null calls QAPIExtWriteDO8 on the PCITTL handle with fixed arguments.
 */
namespace unimenu.TestSystem
{
    using qlib;

    public class quancom
    {
        public static uint PCITTL = qlib32.QAPIExtOpenCard(0x38, 0);
        public static uint IEEE = qlib32.QAPIExtOpenCard(0x36, 0);
    }

    public class DatenPort
    {
        public static void Null()
        {
            qlib.qlib32.QAPIExtWriteDO8(quancom.PCITTL, 27, 1, 0);
        }

        public static void asOutput()
        {
        }

        public static void asInput()
        {
        }
    }
}
