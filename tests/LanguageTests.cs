/*
 * Runs one pair of files per language family through a full check with default options. The sets
 * found are compared as the compact string that Workspace.Sets builds. Each pair shares a run but
 * differs in comments, blank lines, spacing, quoting or letter case. The expected ranges show that
 * those lines are skipped, and that the count covers significant lines only.
 */
namespace com.obnovan.simian.Tests
{
	using Xunit;

	/// <summary> Each language family: two inputs that share a run, with comments, blank lines and spacing
	/// differing, are reported as one set with each file's start and end line.</summary>
	public class LanguageTests
	{
		/// <summary>
		/// Each call gets a fresh workspace directory, so files from other tests never join the
		/// check.
		/// </summary>
		private static string CheckPair(string nameA, string textA, string nameB, string textB)
		{
			Workspace files = new Workspace();
			files.Write(nameA, textA);
			files.Write(nameB, textB);
			return Workspace.Sets(files.Check(new Options(), nameA, nameB));
		}

		[Theory]
		[InlineData("java")]
		[InlineData("groovy")]
		[InlineData("cs")]
		[InlineData("c")]
		[InlineData("cpp")]
		[InlineData("js")]
		public void CLikeSourceSharingARunIsOneSet(string extension)
		{
			string sets = CheckPair("a." + extension, """
				// first file
				int total(int values[], int n) {
				    int sum = 0;
				    for (int i = 0; i < n; i++) {
				        sum += values[i];
				    }
				    return sum;
				}
				""", "b." + extension, """
				/* second
				   file */

				int total(int values[], int n) {   // sums
				    int sum = 0;

				    for (int i = 0;   i < n;   i++) {
				        sum += values[i];  /* add */
				    }
				    return sum;
				}
				""");
			Assert.Equal("7: a." + extension + " 2-8, b." + extension + " 4-11", sets);
		}

		[Fact]
		public void VisualBasicSharingARunIsOneSet()
		{
			// Class A and Class B differ, so the run starts at the Function line. The apostrophe
			// comments and the spacing in sum   = sum + v do not break it.
			string sets = CheckPair("a.vb", """
				Imports System
				Public Class A
				    ' a comment
				    Public Function Total(ByVal values() As Integer) As Integer
				        Dim sum As Integer = 0
				        For Each v As Integer In values
				            sum = sum + v
				        Next
				        If sum > 10 Then
				            sum = 10
				        End If
				        Return sum
				    End Function
				End Class
				""", "b.vb", """
				Imports System.IO

				Public Class B
				    Public Function Total(ByVal values() As Integer) As Integer
				        Dim sum As Integer = 0   ' start
				        For Each v As Integer In values

				            sum   = sum + v
				        Next
				        If sum > 10 Then ' clamp
				            sum = 10
				        End If
				        Return sum
				    End Function
				End Class
				""");
			Assert.Equal("11: a.vb 4-14, b.vb 4-15", sets);
		}

		[Fact]
		public void RubySharingARunIsOneSet()
		{
			// b's =begin to =end lines and its # remark are skipped like a's # line. Both runs
			// therefore hold 11 significant lines, b's reaching from 6 to 17 across one blank
			// line.
			string sets = CheckPair("a.rb", """
				require 'set'
				# comment
				class A
				  def total(values)
				    sum = 0
				    values.each do |v|
				      sum += v
				    end
				    if sum > 10
				      sum = 10
				    end
				    sum
				  end
				end
				""", "b.rb", """
				require 'json'
				=begin
				block comment
				=end
				class B
				  def total(values)
				    sum = 0   # start
				    values.each do |v|

				      sum += v
				    end
				    if sum > 10
				      sum = 10
				    end
				    sum
				  end
				end
				""");
			Assert.Equal("11: a.rb 4-14, b.rb 6-17", sets);
		}

		[Fact]
		public void CobolSharingARunIsOneSet()
		{
			// The PROCEDURE DIVISION lines match although their sequence numbers differ (000400
			// and 000300). move 1 to ws-a matches MOVE 1 TO WS-A, and a * in the indicator column
			// makes a comment. The differing PROGRAM-ID lines leave the one line before them below
			// the threshold.
			string sets = CheckPair("a.cobol", """
				000100 IDENTIFICATION DIVISION.
				000200 PROGRAM-ID. FIRST.
				000300* A COMMENT LINE
				000400 PROCEDURE DIVISION.
				000500     MOVE 1 TO WS-A.
				000600     ADD WS-A TO WS-B.
				000700     DISPLAY WS-B.
				000800     MOVE 2 TO WS-C.
				000900     ADD WS-C TO WS-B.
				001000     DISPLAY WS-B.
				001100     STOP RUN.
				""", "b.cobol", """
				000100 IDENTIFICATION DIVISION.
				000200 PROGRAM-ID. SECOND.
				000300 PROCEDURE DIVISION.
				000400* ANOTHER COMMENT
				000500     move 1 to ws-a.
				000600     ADD WS-A TO WS-B.

				000700        DISPLAY WS-B.
				000800     MOVE 2 TO WS-C.
				000900     ADD WS-C TO WS-B.
				001000     DISPLAY WS-B.
				001100     STOP RUN.
				""");
			Assert.Equal("8: a.cobol 4-11, b.cobol 3-12", sets);
		}

		[Fact]
		public void SqlSharingARunIsOneSet()
		{
			string sets = CheckPair("a.sql", """
				-- first script
				SELECT name, total
				FROM orders
				WHERE total > 10;
				UPDATE orders SET total = 0
				WHERE name = 'x';
				DELETE FROM orders
				WHERE total < 0;
				""", "b.sql", """
				/* second script */
				select name,   total
				from orders   -- all orders
				where total > 10;

				update orders set total = 0
				where name = 'x';
				delete from orders
				where total < 0;
				""");
			Assert.Equal("7: a.sql 2-8, b.sql 2-9", sets);
		}

		[Fact]
		public void Asm390SharingARunIsOneSet()
		{
			// Labels in the first column and remarks after the operands are ignored. So MAIN CSECT
			// matches OTHER CSECT, and LOOP, SET BASE and LOAD do not break the run.
			string sets = CheckPair("a.asm390", """
				* FIRST PROGRAM
				MAIN     CSECT
				         LR    12,15          SET BASE
				         L     1,=F'10'
				         A     1,=F'20'
				         ST    1,RESULT
				         L     2,=F'30'
				         A     2,=F'40'
				         BR    14
				""", "b.asm390", """
				* SECOND PROGRAM
				// ANOTHER COMMENT
				OTHER    CSECT
				         LR    12,15
				LOOP     L     1,=F'10'       LOAD
				         A     1,=F'20'
				         ST    1,RESULT
				         L     2,=F'30'
				         A     2,=F'40'
				         BR    14
				""");
			Assert.Equal("8: a.asm390 2-9, b.asm390 3-10", sets);
		}

		[Fact]
		public void MarkupSharingARunIsOneSet()
		{
			// An .xml and an .html file are compared with each other. Single versus double quotes,
			// extra spaces and the space before /> do not break the run from <config> to
			// </config>.
			string sets = CheckPair("a.xml", """
				<?xml version="1.0"?>
				<!-- first -->
				<config>
				  <server name="alpha" port="80"/>
				  <server name="beta" port="81"/>
				  <client id="1">
				    <timeout>30</timeout>
				  </client>
				  <client id="2"/>
				</config>
				""", "b.html", """
				<html>
				<config>

				  <server  name='alpha'  port='80' />
				  <server name="beta" port="81"/>
				  <client id="1">
				      <timeout>30</timeout>
				  </client>
				  <client id="2"/>
				</config>
				</html>
				""");
			Assert.Equal("8: a.xml 3-10, b.html 2-10", sets);
		}

		[Fact]
		public void TextSharingARunIsOneSet()
		{
			// Blank lines drop out and runs of spaces compare as one, so b's six-line run spans 2
			// to 8.
			string sets = CheckPair("a.txt", """
				The quick brown fox
				jumps over the lazy dog.
				Line three here.
				Line four here.
				Line five here.
				Line six here.
				""", "b.txt", """
				Preface.
				The   quick brown fox
				jumps over the lazy dog.

				Line three here.
				Line four here.
				Line five here.
				Line six here.
				""");
			Assert.Equal("6: a.txt 1-6, b.txt 2-8", sets);
		}
	}
}
