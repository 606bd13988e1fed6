/*
 * Exercises two helpers of the month_gongmun Form1: padding a week's text to seven fields, and
 * deciding whether a document belongs to the user's schedule.
 */
using Xunit;
using dravalio.schoolmaster.month_gongmun;

public class CoreTests
{
    [Fact]
    public void a_week_text_is_padded_to_seven_days()
    {
        Ui.Run(() =>
        {
            Form1 f = new Form1(new[] { "3" });
            // Two fields gain five empty ones, giving seven ヲ-separated fields; "&", the
            // missing-file reply, becomes seven empty fields.
            Assert.Equal("aヲbヲヲヲヲヲ", Ui.Call(f, "check_fix_weeknae", "aヲb"));
            Assert.Equal("ヲヲヲヲヲヲ", Ui.Call(f, "check_fix_weeknae", "&"));
            f.Dispose();
        });
    }

    [Fact]
    public void my_schedule_shows_documents_for_my_name_grade_or_group_word()
    {
        Ui.Run(() =>
        {
            Form1 f = new Form1(new[] { "3" });
            Ui.Set(f, "username", "홍길동");
            Ui.Set(f, "username_hakban", "t01");
            Ui.Set(f, "userhakban", "3");
            Ui.Set(f, "userhakyun", "2학년");
            System.Func<string, string, bool> mine = (people, key) =>
                (bool)Ui.Call(f, "myschedule_gomgmun", (object)new[] { "◆제목", people, key, "0" });
            // With grade 2, "2학년" or "전학년" in the people list matches even though the key ends in
            // another user's tag.
            Ui.Set(f, "userhak", "2");
            Assert.True(mine("김철수, 2학년", "260301120000t09"));
            Assert.True(mine("전학년", "260301120000t09"));
            Assert.False(mine("김철수", "260301120000t01"));
            // With grade 0, "전학년" no longer matches but "전교사" does.
            Ui.Set(f, "userhak", "0");
            Assert.False(mine("전학년", "260301120000t09"));
            Assert.True(mine("전교사", "260301120000t09"));
            f.Dispose();
        });
    }
}
