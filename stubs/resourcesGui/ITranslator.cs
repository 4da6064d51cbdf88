// Stand-in for the maker's GUI resources library (resourcesGui), which can't be had here. Nothing
// calls a member of ITranslator, so it declares none; Translator is the one the start hands in.
namespace resourcesGui
{
	public interface ITranslator
	{
	}

	public class Translator : ITranslator
	{
	}
}
