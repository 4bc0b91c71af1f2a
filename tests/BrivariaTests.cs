using priroza;
using Xunit;

public class BrivariaTests
{
    [Fact]
    public void Type_list_refuses_an_entry_when_full()
    {
        // The capacity is 2, so the third Add must return false and Count must stay at 2.
        Brivaria_type list = new Brivaria_type(2);
        // Shaped as IniTypeRead builds it.
        m_infomation info = new m_infomation { m_type_name = "SR93", m_disp_name = "Oven", m_alt_ms1 = "", m_alt_ms2 = "", m_alt_ms3 = "", m_alt_ms4 = "" };
        // All six graph arrays share one array here; only the m_graph_time entry is read back
        // through the list.
        info.m_graph_pv = info.m_graph_sv = info.m_graph_out1 = info.m_graph_out2 = info.m_graph_ptn = info.m_graph_step = new short[Brivaria_type.GRAPH_SIZE];
        info.m_graph_time = new string[Brivaria_type.GRAPH_SIZE];
        info.m_graph_time[0] = "9:5:3";
        Assert.True(list.Add(info));
        Assert.True(list.Add(info));
        Assert.False(list.Add(info));
        Assert.Equal(2, list.Count);
        Assert.Equal("Oven", list[1].m_disp_name);
        Assert.Equal("9:5:3", list[1].m_graph_time[0]);
    }

    /// <summary>
    /// SR93, SR83, SRP34 and FP31 fold into their family names, while SR23, FP23, SD16A and MRM57
    /// are kept as they are. SRS13, which lacks the A suffix, and XY12 both give UNKNOWN.
    /// </summary>
    [Theory]
    [InlineData("SRS13A", "SRS10A")]
    [InlineData("SRS13", "UNKNOWN")]
    [InlineData("SRP34", "SRP30")]
    [InlineData("SR23", "SR23")]
    [InlineData("SR93", "SR90")]
    [InlineData("SR83", "SR80")]
    [InlineData("FP31", "FP30")]
    [InlineData("FP23", "FP23")]
    [InlineData("SD16A", "SD16A")]
    [InlineData("MRM57", "MRM57")]
    [InlineData("XY12", "UNKNOWN")]
    public void Type_names_map_to_their_family(string model, string family)
    {
        Assert.Equal(family, new Brivaria_type(1).TypeNameGet(model));
    }

    [Fact]
    public void Group_list_copies_six_controllers_and_remove_shifts()
    {
        Brivaria_group groups = new Brivaria_group(3);
        short[] members = { 0, 1, -1, -1, -1, -1 };
        groups.Add(new m_groups { m_title_name = "A", m_controller = members });
        groups.Add(new m_groups { m_title_name = "B", m_controller = new short[] { 2, -1, -1, -1, -1, -1 } });
        // A change to the caller's array after Add must not reach the stored group, so Add has to
        // copy the six entries instead of keeping the reference.
        members[0] = 5;

        Assert.Equal(0, groups[0].m_controller[0]);
        // Removing index 0 shifts group B down to index 0 and drops Count to 1.
        Assert.True(groups.Remove(0));
        Assert.Equal("B", groups[0].m_title_name);
        Assert.Equal(1, groups.Count);
    }
}
