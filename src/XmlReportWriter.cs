using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

internal sealed partial class XmlReportWriter
{
    private static bool WriteChannel(XmlWriter writer, ChannelInfo2 channel, byte index)
    {
        try
        {
            WriteElement(writer, StringResources.GetString(100424185), channel.Number().ToString());
            WriteElement(writer, StringResources.GetString(100424174), channel.Label());
            WriteElement(writer, StringResources.GetString(100402777), channel.IsLocked().ToString());

            writer.WriteStartElement(StringResources.GetString(100402720));
            foreach (ChannelMember entry in channel.Entries())
            {
                WriteElement(writer, StringResources.GetString(100402737), entry.GetNumber().ToString());
            }

            writer.WriteEndElement();
        }
        catch (Exception)
        {
            return false;
        }

        return true;
    }

    private static bool WriteMemberHeader(XmlWriter writer, ChannelMember member, CapabilityBase flags)
    {
        try
        {
            WriteElement(writer, StringResources.GetString(100402774), member.GetId().ToString());

            if (flags.HasFreeFields())
            {
                WriteElement(writer, StringResources.GetString(100402810), member.IsFree().ToString());
                WriteElement(writer, StringResources.GetString(100403072), member.IsSpecial().ToString());
            }
            if (flags.HasMarkField())
            {
                WriteElement(writer, StringResources.GetString(100403117), member.IsMarked().ToString());
            }
            WriteElement(writer, StringResources.GetString(100403132), member.GetDiscount().ToString());
            WriteElement(writer, StringResources.GetString(100403149), member.GetAmount().ToString());
            WriteElement(writer, StringResources.GetString(100403157), member.GetAmountMode().ToString());

            flags.CheckState();
            if (flags.HasStatusField())
            {
                WriteElement(writer, StringResources.GetString(100403196), member.GetStatus().ToString());
            }
            if (flags.HasAmountModeField())
            {
                WriteElement(writer, StringResources.GetString(100402956), member.GetAmountMode().ToString());
            }
            if (flags.HasMinimumField())
            {
                WriteElement(writer, StringResources.GetString(100402971), member.GetMinimum().ToString());
            }
            if (flags.HasNumberField())
            {
                WriteElement(writer, StringResources.GetString(100402989), member.GetNumber().ToString());
            }
            if (flags.HasAmountField())
            {
                WriteElement(writer, StringResources.GetString(100403007), member.GetAmount().ToString());
            }
            if (flags.HasAllowedField())
            {
                WriteElement(writer, StringResources.GetString(100403012), member.IsFree().ToString());
            }

            if (flags.HasSecondMinimumField())
            {
                WriteElement(writer, StringResources.GetString(100403027), member.GetMinimum().ToString());
            }

            WriteElement(writer, StringResources.GetString(100403045), member.IsSpecial().ToString());

            if (flags.HasQuantityField())
            {
                WriteElement(writer, StringResources.GetString(100407434), member.GetQuantity().ToString());
            }
            if (flags.HasRateField())
            {
                WriteElement(writer, StringResources.GetString(100407428), member.GetRate().ToString());
            }
            if (flags.HasSecondStatusField())
            {
                WriteElement(writer, StringResources.GetString(100407464), member.GetStatus().ToString());
            }
            if (flags.HasDiscountField())
            {
                WriteElement(writer, StringResources.GetString(100407482), member.GetDiscount().ToString());
            }
        }
        catch (Exception)
        {
            return false;
        }

        return true;
    }

    private static bool WriteMember(XmlWriter writer, ChannelMember member, FeatureFlags2 flags)
    {
        try
        {
            WriteElement(writer, StringResources.GetString(100424185), member.GetNumber().ToString());
            WriteElement(writer, StringResources.GetString(100424174), member.GetLabel());
            WriteElement(writer, StringResources.GetString(100404356), member.GetKind().ToString());

            WriteMemberHeader(writer, member, flags);

            if (flags.SupportsCancellation())
            {
                WriteElement(writer, StringResources.GetString(100407503), member.GetItemNumber().ToString());
            }
            if (flags.SupportsBatchMode())
            {
                WriteElement(writer, StringResources.GetString(100407506), member.GetVariant().ToString());
            }
            if (flags.SupportsStreaming())
            {
                WriteElement(writer, StringResources.GetString(100407522), member.GetFlags().ToString());
            }
            if (flags.SupportsCompression())
            {
                WriteElement(writer, StringResources.GetString(100407548), member.GetState().ToString());
            }
            if (flags.SupportsTransactions())
            {
                WriteElement(writer, StringResources.GetString(100407308), member.GetGroup().ToString());
            }
            if (flags.SupportsVersioning())
            {
                WriteElement(writer, StringResources.GetString(100407321), member.GetStatus());
                WriteElement(writer, StringResources.GetString(100407318), member.GetFreeText());
                WriteElement(writer, StringResources.GetString(100407331), member.GetStationId().ToString());
                WriteElement(writer, StringResources.GetString(100407349), member.GetOrderTime().ToString());
            }
            if (flags.SupportsPaging())
            {
                WriteElement(writer, StringResources.GetString(100407363), member.GetPrintCount().ToString());
            }
            if (flags.SupportsCaching())
            {
                WriteElement(writer, StringResources.GetString(100407379), member.GetPrintTime().ToString());
            }
            if (flags.SupportsRetry())
            {
                WriteElement(writer, StringResources.GetString(100407419), member.IsExtra().ToString());
                WriteElement(writer, StringResources.GetString(100407681), member.GetExtraId().ToString());
            }
            if (flags.SupportsEncryption())
            {
                WriteElement(writer, StringResources.GetString(100407702), member.IsAllocated().ToString());
            }
            if (flags.SupportsAsyncRead())
            {
                WriteElement(writer, StringResources.GetString(100407714), member.IsCalculated().ToString());
            }
            if (flags.SupportsSorting())
            {
                WriteElement(writer, StringResources.GetString(100407728), member.GetDisplayTarget().ToString());
            }
            if (flags.SupportsFiltering())
            {
                WriteElement(writer, StringResources.GetString(100407768), member.GetRecordState().ToString());
            }
        }
        catch (Exception)
        {
            return false;
        }

        return true;
    }

    private static bool WriteMember(XmlWriter writer, ChannelMember member, BasicRecordFlags flags)
    {
        try
        {
            WriteElement(writer, StringResources.GetString(100424185), member.GetNumber().ToString());
            WriteElement(writer, StringResources.GetString(100424174), member.GetLabel());
            WriteElement(writer, StringResources.GetString(100404356), member.GetKind().ToString());

            WriteMemberHeader(writer, member, flags);

            if (flags.IncludeIdFlag())
            {
                WriteElement(writer, StringResources.GetString(100423042), member.HasId().ToString());
            }
            if (flags.IncludeItemId())
            {
                WriteElement(writer, StringResources.GetString(100407785), member.GetItemId().ToString());
            }
            if (flags.IncludeItemIdAlt())
            {
                WriteElement(writer, StringResources.GetString(100408507), member.GetItemId().ToString());
            }
            if (flags.IncludeGroup())
            {
                WriteElement(writer, StringResources.GetString(100407801), member.GetGroup().ToString());
            }
            if (flags.IncludeQuantity())
            {
                WriteElement(writer, StringResources.GetString(100404697), member.GetQuantity().ToString());
            }
            if (flags.IncludePrice())
            {
                WriteElement(writer, StringResources.GetString(100407566), member.GetPrice().ToString());
            }
            if (flags.IncludeRate())
            {
                WriteElement(writer, StringResources.GetString(100407587), member.GetRate().ToString());
            }
            if (flags.IncludeRetailPrice())
            {
                WriteElement(writer, StringResources.GetString(100407582), member.GetRetailPrice().ToString());
            }
            if (flags.IncludeCostPrice())
            {
                WriteElement(writer, StringResources.GetString(100407605), member.GetCostPrice().ToString());
            }
            if (flags.IncludeRecordState())
            {
                WriteElement(writer, StringResources.GetString(100407645), member.GetRecordState().ToString());
            }
            if (flags.IncludeRecordPart())
            {
                WriteElement(writer, StringResources.GetString(100407650), member.GetRecordPartId().ToString());
            }
            if (flags.IncludeState())
            {
                WriteElement(writer, StringResources.GetString(100407669), member.GetState().ToString());
            }
            if (flags.IncludeRetailRate())
            {
                WriteElement(writer, StringResources.GetString(100407943), member.GetRetailRate().ToString());
            }
            if (flags.IncludeExtra())
            {
                WriteElement(writer, StringResources.GetString(100407954), member.IsExtra().ToString());
            }
            if (flags.IncludeRetailPriceAlt())
            {
                WriteElement(writer, StringResources.GetString(100407970), member.GetRetailPrice().ToString());
            }
        }
        catch (Exception)
        {
            return false;
        }

        return true;
    }

    private static bool WriteMember(XmlWriter writer, ChannelMember member, FullRecordFlags flags)
    {
        try
        {
            WriteElement(writer, StringResources.GetString(100424185), member.GetNumber().ToString());
            WriteElement(writer, StringResources.GetString(100424174), member.GetLabel());
            WriteElement(writer, StringResources.GetString(100404356), member.GetKind().ToString());

            WriteMemberHeader(writer, member, flags);

            if (flags.IncludeIdFlag())
            {
                WriteElement(writer, StringResources.GetString(100423042), member.HasId().ToString());
            }
            if (flags.IncludeItemId())
            {
                WriteElement(writer, StringResources.GetString(100407785), member.GetItemId().ToString());
            }
            if (flags.IncludeGroup())
            {
                WriteElement(writer, StringResources.GetString(100407801), member.GetGroup().ToString());
            }
            if (flags.IncludeQuantity())
            {
                WriteElement(writer, StringResources.GetString(100404697), member.GetQuantity().ToString());
            }
            if (flags.IncludePrice())
            {
                WriteElement(writer, StringResources.GetString(100407566), member.GetPrice().ToString());
            }
            if (flags.IncludeRetailPrice())
            {
                WriteElement(writer, StringResources.GetString(100407582), member.GetRetailPrice().ToString());
            }
            if (flags.IncludeRecordState())
            {
                WriteElement(writer, StringResources.GetString(100407645), member.GetRecordState().ToString());
            }
            if (flags.IncludeRecordPart())
            {
                WriteElement(writer, StringResources.GetString(100407650), member.GetRecordPartId().ToString());
            }
            if (flags.IncludeState())
            {
                WriteElement(writer, StringResources.GetString(100407669), member.GetState().ToString());
            }
            if (flags.IncludeItemNumber())
            {
                WriteElement(writer, StringResources.GetString(100407503), member.GetItemNumber().ToString());
            }
            if (flags.IncludeVariant())
            {
                WriteElement(writer, StringResources.GetString(100407506), member.GetVariant().ToString());
            }
            if (flags.IncludeFlags())
            {
                WriteElement(writer, StringResources.GetString(100407522), member.GetFlags().ToString());
            }
            if (flags.IncludeSecondState())
            {
                WriteElement(writer, StringResources.GetString(100407548), member.GetState().ToString());
            }
            if (flags.IncludeSecondGroup())
            {
                WriteElement(writer, StringResources.GetString(100407308), member.GetGroup().ToString());
            }
            if (flags.IncludeStatus())
            {
                WriteElement(writer, StringResources.GetString(100407321), member.GetStatus());
                WriteElement(writer, StringResources.GetString(100407318), member.GetFreeText());
                WriteElement(writer, StringResources.GetString(100407331), member.GetStationId().ToString());
                WriteElement(writer, StringResources.GetString(100407349), member.GetOrderTime().ToString());
            }
            if (flags.IncludePrintCount())
            {
                WriteElement(writer, StringResources.GetString(100407363), member.GetPrintCount().ToString());
            }
            if (flags.IncludePrintTime())
            {
                WriteElement(writer, StringResources.GetString(100407379), member.GetPrintTime().ToString());
            }
            if (flags.IncludeExtra())
            {
                WriteElement(writer, StringResources.GetString(100407419), member.IsExtra().ToString());
                WriteElement(writer, StringResources.GetString(100407681), member.GetExtraId().ToString());
            }
            if (flags.IncludeAllocation())
            {
                WriteElement(writer, StringResources.GetString(100407702), member.IsAllocated().ToString());
            }
            if (flags.IncludeCalculation())
            {
                WriteElement(writer, StringResources.GetString(100407714), member.IsCalculated().ToString());
            }
            if (flags.IncludeDisplayTarget())
            {
                WriteElement(writer, StringResources.GetString(100407728), member.GetDisplayTarget().ToString());
            }
            if (flags.IncludeSecondRecordState())
            {
                WriteElement(writer, StringResources.GetString(100407768), member.GetRecordState().ToString());
            }
        }
        catch (Exception)
        {
            return false;
        }

        return true;
    }

    private static bool WriteConnection(XmlWriter writer, ConnectionOptions options, OptionFlags flags, byte index)
    {
        try
        {
            WriteElement(writer, StringResources.GetString(100403838), index.ToString());

            if (flags.IncludeTimeout())
            {
                WriteElement(writer, StringResources.GetString(100408025), options.GetTimeout().ToString());
            }
            if (flags.IncludeEnabled())
            {
                WriteElement(writer, StringResources.GetString(100408040), options.GetEnabled().ToString());
            }
        }
        catch (Exception)
        {
            return false;
        }

        return true;
    }

    private static bool WriteBlock(XmlWriter writer, Block block, BlockFlags flags)
    {
        int i;

        try
        {
            writer.WriteStartElement(StringResources.GetString(100404416));

            WriteElement(writer, StringResources.GetString(100424185), block.ID.ToString());
            WriteElement(writer, StringResources.GetString(100424174), block.Name.ToString());

            if (flags.IncludeFlag())
            {
                WriteElement(writer, StringResources.GetString(100408060), block.GetFlag().ToString());
            }
            if (flags.IncludeType())
            {
                WriteElement(writer, StringResources.GetString(100407808), block.GetTypeId().ToString());
            }
            if (flags.IncludeSourceId())
            {
                WriteElement(writer, StringResources.GetString(100407830), block.GetSourceId().ToString());
            }
            if (flags.IncludeTargetId())
            {
                WriteElement(writer, StringResources.GetString(100407843), block.GetTargetId().ToString());
            }
            if (flags.IncludeSourceName())
            {
                WriteElement(writer, StringResources.GetString(100407863), block.GetSourceName());
            }
            if (flags.IncludeTime())
            {
                WriteElement(writer, StringResources.GetString(100407902), block.GetTime().ToString());
            }
            if (flags.IncludeMemo())
            {
                WriteElement(writer, StringResources.GetString(100407917), block.GetMemo());
            }

            writer.WriteStartElement(StringResources.GetString(100402720));

            for (i = 0; i < block.GetCount(); i++)
            {
                WriteElement(writer, StringResources.GetString(100402737), block[i].ToString());
            }

            writer.WriteEndElement();

            writer.WriteEndElement();
        }
        catch (Exception)
        {
            return false;
        }

        return true;
    }

    private static bool WritePair(XmlWriter writer, IntPair pair)
    {
        try
        {
            WriteElement(writer, StringResources.GetString(100401297), pair.GetFirst().ToString());
            WriteElement(writer, StringResources.GetString(100401314), pair.GetSecond().ToString());
        }
        catch (Exception)
        {
            return false;
        }

        return true;
    }

    private static bool WriteFooter(XmlWriter writer, Footer footer)
    {
        try
        {
            WriteElement(writer, StringResources.GetString(100401259), footer.GetStyle().ToString());
            WriteElement(writer, StringResources.GetString(100401538), footer.GetMode().ToString());
            WriteElement(writer, StringResources.GetString(100401275), footer.GetScale().ToString());
        }
        catch (Exception)
        {
            return false;
        }

        return true;
    }

    private static bool WriteTextItem(XmlWriter writer, TextItem item)
    {
        try
        {
            WriteElement(writer, StringResources.GetString(100424185), item.ID.ToString());
            WriteElement(writer, StringResources.GetString(100424385), item.Text);
        }
        catch (Exception)
        {
            return false;
        }

        return true;
    }

    private static void WriteElement(XmlWriter writer, string name, string value)
    {
        writer.WriteStartElement(name);
        writer.WriteValue(value);
        writer.WriteEndElement();
    }

    internal static bool TryBuildSignature(DeviceSource source, out byte[] signature)
    {
        byte[] data;

        if (source != null)
        {
            try
            {
                ByteTransformer.SetKey(source.GetDevice().GetProfile().GetKeyText());

                List<byte> result = new List<byte>();
                List<byte> payload = new List<byte>();

                result.AddRange(SignatureHeader);
                data = ByteEncoder.Encode(source.GetDevice().GetSerialNumber());
                data = ArrayJoiner.Join(ConfigSection.DeviceInfo, 0, data);
                data = ArrayJoiner.Join(RuntimeInfo.GetIdentity(), data);
                data = ByteTransformer.Transform(data);
                result.AddRange(data);

                payload.AddRange(Guid.NewGuid().ToByteArray());
                payload.AddRange(BuildDeviceBlock(source));

                data = ByteTransformer.Transform(payload.ToArray());
                result.AddRange(data);

                signature = result.ToArray();

                return true;
            }
            catch
            {
                signature = null;
                return false;
            }
        }

        signature = null;
        return false;
    }
}
