/*
 * Carries two optional strings, Gln and Reason, each null until set.
 */
namespace DALVIREN.Npc.Gateway.Web.Models;

public class AdditionalDetailDialogResult
{
    public string? Gln { get; set; }
    public string? Reason { get; set; }
}
