/*
 * Read-only on/off switches for three features: LiveProtect, AutoUpdate and PMU.
 */
namespace DorbeVex.Common
{
    public interface IFeatureSettings
    { 
        bool EnableLiveProtect { get; }
        bool EnableAutoUpdate { get; }
        bool EnablePMU { get; }
    }
} 
