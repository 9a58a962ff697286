/*
 * Checks that entity metadata is built and ordered correctly, both in the shared default manager
 * and in managers assembled from a builder. It also checks that incoherent entity declarations are
 * refused, that scale-specific encodings and flags are resolved, and that record sizes are
 * computed as expected. The nested entity classes each break one rule on purpose and are fed to
 * the builder. Test parallelization is disabled for the whole assembly because SampleTests swaps
 * the process-wide Console streams.
 */
using System;
using System.Linq;
using System.Reflection;
using Fentetor.Tws.Entities;
using Fentetor.Tws.Metadata;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Fentetor.Tws.Tests
{
    public class MetadataTests
    {
        /// <summary>
        /// CycleA and CycleB depend on each other, so together they form a dependency cycle that
        /// Build must reject.
        /// </summary>
        [TwsFile(240)]
        [DependsOn(typeof(CycleB))]
        public sealed class CycleA : TwsCodedEntity
        {
        }

        [TwsFile(241)]
        [DependsOn(typeof(CycleA))]
        public sealed class CycleB : TwsCodedEntity
        {
        }

        /// <summary>
        /// Derives from TwsEntity rather than TwsCodedEntity, so it declares its own Code key and
        /// RecordSize field and returns the key from GetCode.
        /// </summary>
        [TwsFile(242)]
        public sealed class ShortKey : TwsEntity
        {
            /// <summary>
            /// The BCD primary key is declared with size 2, and the refusal message expected below
            /// names 4 as the size it wanted instead.
            /// </summary>
            [TwsProperty(1, 2, IntegralEncoding = IntegralEncoding.Bcd, IsPrimaryKey = true)]
            public int Code { get; set; }

            [TwsProperty(2, 2)]
            public override int RecordSize { get; set; }

            public override int GetCode() => Code;
        }

        [TwsFile(243)]
        public sealed class NullableWithoutOmit : TwsCodedEntity
        {
            /// <summary>
            /// A nullable property without CanBeOmitted is the incoherence this entity exists to
            /// trigger.
            /// </summary>
            [TwsProperty(3, 2)]
            public int? Value { get; set; }
        }

        [TwsFile(244)]
        public sealed class DateWithoutFormat : TwsCodedEntity
        {
            /// <summary>
            /// A DateTime stored as BCD but declared with no date format.
            /// </summary>
            [TwsProperty(3, 4, IntegralEncoding = IntegralEncoding.Bcd)]
            public DateTime Date { get; set; }
        }

        [Fact]
        public void DefaultManagerHoldsEveryEntityAfterItsDependencies()
        {
            var manager = TwsMetadataManager.Default;
            // Entity types in the order the manager holds them; the index of a type in this list
            // is its position in that order.
            var types = manager.OrderedMetadatas.Select(m => m.EntityType).ToList();

            Assert.Equal(43, types.Count);
            // The distinct count matching the total proves no entity type is registered twice.
            Assert.Equal(43, types.Distinct().Count());
            foreach (var type in types)
            {
                foreach (var dependency in type.GetCustomAttributes<DependsOnAttribute>())
                {
                    // Every type named by a DependsOn attribute must sit strictly before the type
                    // that carries the attribute.
                    Assert.True(types.IndexOf(dependency.DependentOnType) < types.IndexOf(type), $"{dependency.DependentOnType} avant {type}");
                }
            }

            // These two orderings are checked directly, separately from the attribute loop above.
            Assert.True(types.IndexOf(typeof(TwsText)) < types.IndexOf(typeof(TwsPCPluGroup2)));
            Assert.True(types.IndexOf(typeof(TwsPlu)) < types.IndexOf(typeof(TwsPresetKey)));
            Assert.Equal(82, manager.GetForType(typeof(TwsPCReceipt)).FileNumber);
            // GetForType and FindForType return the same instance for a registered type; for an
            // unknown type, Find returns null while Get throws ArgumentException.
            Assert.Same(manager.GetForType(typeof(TwsText)), manager.FindForType(typeof(TwsText)));
            Assert.Null(manager.FindForType(typeof(string)));
            Assert.Throws<ArgumentException>(() => manager.GetForType(typeof(string)));
        }

        [Fact]
        public void BuilderHoldsOnlyTheAddedTypesAndRefusesBadOnes()
        {
            var manager = TwsMetadataManager.Builder().AddType<TwsPresetKey>().Build();

            // The built manager holds exactly one metadata, so AddType registers nothing besides
            // the type it is given.
            Assert.Equal(typeof(TwsPresetKey), Assert.Single(manager.OrderedMetadatas).EntityType);
            // Tws120Entity is refused by AddType itself, before Build, whereas the CycleA/CycleB
            // cycle is only detected by Build.
            Assert.Throws<ArgumentException>(() => TwsMetadataManager.Builder().AddType<Tws120Entity>());
            Assert.Throws<InvalidOperationException>(() => TwsMetadataManager.Builder().AddType<CycleA>().AddType<CycleB>().Build());
        }

        [Theory]
        [InlineData(typeof(ShortKey), "au lieu de 4")]
        [InlineData(typeof(NullableWithoutOmit), "CanBeOmitted")]
        [InlineData(typeof(DateWithoutFormat), "format de date")]
        public void IncoherentEntityIsRefused(Type type, string reason)
        {
            // Each entity breaks one coherence rule, and the exception message must contain the
            // fragment that names that rule.
            var ex = Assert.Throws<InvalidOperationException>(() => TwsMetadataManager.Builder().AddType(type).Build());
            Assert.Contains(reason, ex.Message);
        }

        [Fact]
        public void OverrideIntegralEncodingAppliesToItsScaleOnly()
        {
            // An override applies to ItemReceiptCode on Sm500 only; every other scale keeps the
            // property's BCD encoding.
            var itemReceiptCode = TwsMetadataManager.Default.GetPropertyMetadataFor<TwsWeighing, int>(w => w.ItemReceiptCode);

            Assert.Equal(IntegralEncoding.BinaryBigEndian, itemReceiptCode.GetIntegralEncoding(ScaleType.Sm500));
            Assert.Equal(IntegralEncoding.Bcd, itemReceiptCode.GetIntegralEncoding(ScaleType.Sm5100));
            Assert.Equal(IntegralEncoding.Bcd, itemReceiptCode.GetIntegralEncoding(ScaleType.Sm5500));
        }

        [Fact]
        public void Tws120MetadataFactoryDescribesGroupedRecords()
        {
            // Builds metadata for file 82 at run time rather than from attributes; the result
            // exposes Code, RecordSize and CsvData in that order, with Code as the only key.
            var metadata = Tws120MetadataFactory.CreateMetadata(82, IntegralEncoding.BinaryBigEndian);

            Assert.Equal(typeof(Tws120Entity), metadata.EntityType);
            Assert.Equal(new[] { "Code", "RecordSize", "CsvData" }, metadata.OrderedProperties.Select(p => p.Name));
            Assert.Equal("Code", Assert.Single(metadata.PrimaryKeyProperties).Name);
            Assert.Equal(IntegralEncoding.BinaryBigEndian, metadata.PrimaryKeyProperties[0].GetIntegralEncoding(ScaleType.Sm120));
            // IntegralEncoding.Default is not accepted as the key encoding and throws
            // ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => Tws120MetadataFactory.CreateMetadata(82, IntegralEncoding.Default));
        }

        [Fact]
        public void SynchronizeStructureFlagsFollowsPropertiesAndScale()
        {
            // Setting a property turns on its flag: the label format, the tare of 5 and the name
            // yield exactly those three flags.
            var plu = new TwsPlu { Label1Format = TwsLabelFormat.Default, TareValue = 5, Name = "Pommes" };
            plu.SynchronizeStructureFlagsWithProperties(ScaleType.Sm5100);
            Assert.Equal(TwsPluStructureFlags1.UseLabel1Format | TwsPluStructureFlags1.UseTare | TwsPluStructureFlags1.UseCommodityName, plu.StructureFlags1);

            var withCost = new TwsPlu { StructureFlags1 = TwsPluStructureFlags1.UseCost };
            // The reverse direction: a flag that is set with no value gives the property a value
            // of 0.
            withCost.SynchronizeStructureFlagsWithProperties(ScaleType.Sm5100);
            Assert.Equal(0, withCost.Cost);

            var pc = new TwsPlu { StructureFlags1 = TwsPluStructureFlags1.UseImageNumber };
            // The same UseImageNumber flag fills a different image property depending on the
            // scale: Image1CodeUpTo9999 on Sm5500, Image1CodeUpTo99 on Sm5100, and the other one
            // stays null.
            pc.SynchronizeStructureFlagsWithProperties(ScaleType.Sm5500);
            Assert.Equal(0, pc.Image1CodeUpTo9999);
            Assert.Null(pc.Image1CodeUpTo99);

            var classic = new TwsPlu { StructureFlags1 = TwsPluStructureFlags1.UseImageNumber };
            classic.SynchronizeStructureFlagsWithProperties(ScaleType.Sm5100);
            Assert.Equal(0, classic.Image1CodeUpTo99);
            Assert.Null(classic.Image1CodeUpTo9999);
        }

        [Fact]
        public void EffectiveRecordSizeCountsFixedClampedAndOmittedFields()
        {
            var text = TwsMetadataManager.Default.GetForType(typeof(TwsText));
            // A text record has 8 fixed bytes plus its description: "été" adds 3, an empty
            // description still adds 1, and 5000 characters are clamped to 4120.
            Assert.Equal(8 + 3, text.GetEffectiveRecordSize(new TwsText { Description = "été" }));
            Assert.Equal(8 + 1, text.GetEffectiveRecordSize(new TwsText { Description = "" }));
            Assert.Equal(8 + 4120, text.GetEffectiveRecordSize(new TwsText { Description = new string('x', 5000) }));

            var plu = TwsMetadataManager.Default.GetForType(typeof(TwsPlu));
            // BarCodeData is omitted when unset, so setting it adds exactly 6 bytes to the default
            // PLU's size.
            Assert.Equal(plu.GetEffectiveRecordSize(new TwsPlu()) + 6, plu.GetEffectiveRecordSize(new TwsPlu { BarCodeData = 1 }));
        }
    }
}
