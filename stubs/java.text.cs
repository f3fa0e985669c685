// Stand-in for java.text of IKVM's OpenJDK class library (IKVM is not served here): a character iterator over a
// string, which answers DONE ('\uffff') past either end as Java's does.
namespace java.text
{
	public interface CharacterIterator
	{
		public const char DONE = '\uffff';

		char first();
		char last();
		char current();
		char next();
		char previous();
		int getIndex();
	}

	public sealed class StringCharacterIterator : java.lang.Object, CharacterIterator
	{
		private string text;
		private int position;

		public StringCharacterIterator(string text)
		{
			// Null is stored here, unlike Java, whose constructor throws on it.
			this.text = text;
		}

		public char first()
		{
			position = 0;
			return current();
		}

		public char last()
		{
			position = text.Length > 0 ? text.Length - 1 : 0;
			return current();
		}

		public char current()
		{
			return position < text.Length ? text[position] : CharacterIterator.DONE;
		}

		public char next()
		{
			if (position < text.Length)
				position++;
			return current();
		}

		public char previous()
		{
			if (position == 0)
				return CharacterIterator.DONE;
			position--;
			return current();
		}

		public int getIndex()
		{
			return position;
		}
	}
}
