/*
 * Shared static text encodings; utf8 drives hex name mangling.
 */
namespace Mpl {
internal struct Global {

	public static System.Text.Encoding current;
	public static System.Text.Encoding utf8 = new System.Text.UTF8Encoding();

}
}
