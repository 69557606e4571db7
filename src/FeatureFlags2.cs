using System.Windows.Forms;

public class FeatureFlags2 : CapabilityBase
{
	public virtual bool SupportsBatchMode()
	{
		return false;
	}

	public virtual bool SupportsAsyncRead()
	{
		return false;
	}

	public virtual bool SupportsCancellation()
	{
		return false;
	}

	public virtual bool SupportsRetry()
	{
		return false;
	}

	public virtual bool SupportsCompression()
	{
		return false;
	}

	public virtual bool SupportsEncryption()
	{
		return false;
	}

	public virtual bool SupportsStreaming()
	{
		return false;
	}

	public virtual bool SupportsCaching()
	{
		return false;
	}

	public virtual bool SupportsPaging()
	{
		return false;
	}

	public virtual bool SupportsTransactions()
	{
		return false;
	}

	public virtual bool SupportsSorting()
	{
		return false;
	}

	public virtual bool SupportsFiltering()
	{
		return false;
	}

	public virtual bool SupportsVersioning()
	{
		return false;
	}

	public virtual CapabilityHandle GetBatchModeHandle()
	{
		return null;
	}
}
