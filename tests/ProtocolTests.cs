using priroza;
using Xunit;

/// <summary>
/// The program's own framing (Com_Write/Com_Read) against the controller stand-in.
/// </summary>
public class ProtocolTests
{
    static unsafe uint Read(Priroza form, short unit, short adr, out short value)
    {
        short[] buf = new short[2];
        fixed (short* p = &buf[0])
        {
            uint ret = form.Com_Read(form.m_com_str, unit, adr, form.m_com_bcc, p, 0);
            value = buf[0];
            return ret;
        }
    }

    [Theory]
    [InlineData(0, 0, 0)]   // vendor text protocol, STX, sum BCC
    [InlineData(0, 2, 2)]   // vendor text protocol, '@', XOR BCC
    [InlineData(1, 0, 0)]   // Modbus RTU
    [InlineData(2, 0, 0)]   // Modbus ASCII
    public void A_written_register_reads_back(byte protocol, byte start, byte bcc)
    {
        using (Rig rig = new Rig(1))
        {
            rig.Form.m_com_pro = protocol;
            rig.Form.m_com_str = start;
            rig.Form.m_com_bcc = bcc;
            Assert.Equal(0u, rig.Form.Com_Write(start, 1, 0x0301, bcc, -1234));
            short value;
            Assert.Equal(0u, Read(rig.Form, 1, 0x0301, out value));
            Assert.Equal(-1234, value);
            Assert.Equal(-1234, rig.Reg(0x0301));
        }
    }

    [Fact]
    public void A_unit_that_does_not_answer_gives_the_communication_error_code()
    {
        using (Rig rig = new Rig(1))
        {
            short value;
            Assert.Equal(0xFFFF0100u, Read(rig.Form, 7, 0x0100, out value));
            Assert.Equal(0xFFFF0300u, rig.Form.Com_Write(rig.Form.m_com_str, 7, 0x0300, rig.Form.m_com_bcc, 1));
        }
    }

    [Fact]
    public unsafe void Check_codes_follow_the_modbus_rules()
    {
        using (Priroza form = new Priroza())
        {
            byte[] frame = { 0x01, 0x03, 0x00, 0x00, 0x00, 0x01 };
            fixed (byte* p = &frame[0])
            {
                // CRC-16/MODBUS of this frame is 0x0A84, returned with its bytes swapped.
                Assert.Equal((ushort)0x840A, form.crc_get(p, p + 5));
            }
            byte[] text = System.Text.Encoding.ASCII.GetBytes("010300000001");
            fixed (byte* p = &text[0])
            {
                // The bytes add up to 0x05, so the LRC is 0xFB.
                Assert.Equal((byte)0xFB, form.lrc_get(p, p + 10));
            }
        }
    }
}
