/*
 * An interface with no members, so any class can implement it without adding code.
 */
namespace TalreRio.GeometryAnalyzer.Models;

public interface IParsedElement
{
}
