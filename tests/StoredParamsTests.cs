/*
 * Exercises the parameter blocks' static load, save and CSV members directly against a connected
 * DeviceStandIn, without hosting a page. Each test loads blocks from the device, changes some
 * fields, writes them back through a CSV file or a save call, and reloads them to compare.
 */
using System.IO;
using FWOperator.Form;
using Xunit;

namespace FWOperator.Tests
{
    /// <summary>
    /// The parameter blocks' static members, as FWController and AllParamsCSVForm call them.
    /// </summary>
    public class StoredParamsTests
    {
        [Fact]
        public void SpeedConfigsGoThroughCsvToTheDeviceAndBack()
        {
            using (new DeviceStandIn().Connect())
            {
                var datas = SpeedConfigForm.LoadParams();
                Assert.Equal(10, datas.Count);
                // Multiply is unsigned and ConstB signed, so the round trip checks that both
                // survive the CSV text and the 16-bit registers.
                datas[3].Multiply = 5;
                datas[3].ConstB = -12;
                string file = Path.Combine(TestEnv.Dir, "SpeedConfig.csv");
                SpeedConfigForm.StoreCSV(datas, file);

                SpeedConfigForm.SaveParams(SpeedConfigForm.ReadCSV(file));

                var back = SpeedConfigForm.LoadParams();
                Assert.Equal(5u, back[3].Multiply);
                Assert.Equal(-12, back[3].ConstB);
            }
        }

        [Fact]
        public void TunedDataIsSavedAndLoaded()
        {
            using (new DeviceStandIn().Connect())
            {
                var datas = TunedDataForm.LoadParams();
                Assert.Equal(11, datas.Count);
                datas[10].PressConstB = -5;
                datas[10].UpHillConstB = 1200;
                // SaveParam writes one block by its index; block 9's UpHillConstB staying 0 shows
                // the neighbouring block was left alone.
                TunedDataForm.SaveParam(10, datas[10]);

                var back = TunedDataForm.LoadParams();
                Assert.Equal(-5, back[10].PressConstB);
                Assert.Equal(1200, back[10].UpHillConstB);
                Assert.Equal(0, back[9].UpHillConstB);
            }
        }

        [Fact]
        public void PresetsAreSavedAndLoaded()
        {
            using (new DeviceStandIn().Connect())
            {
                var datas = PresetConfigForm.LoadParams();
                datas[0] = new Stored.PresetData { Flowrate = 300, Pulsation1 = 20, Pulsation2 = 1100, Pulsation3 = 900 };
                Assert.True(PresetConfigForm.SaveParams(datas));

                var back = PresetConfigForm.LoadParams();
                Assert.Equal(300, back[0].Flowrate);
                Assert.Equal(20, back[0].Pulsation1);
                Assert.Equal(1100, back[0].Pulsation2);
                Assert.Equal(900, back[0].Pulsation3);
                Assert.Equal(-1, back[1].Flowrate);
            }
        }
    }
}
