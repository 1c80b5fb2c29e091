/*
 * Tests for credential and card records, covering their edit forms, the credential file they are
 * stored in, and the list and radio controls those forms use. Each record test gets a dashboard
 * and a new file from DashboardTests, keyed by the SHA-256 hash of a fixed pass phrase. It writes
 * records either through a form's private Apply handler or through UpdateRecord. It then checks
 * the values in a second CredentialFile loaded from the same path. Private form fields and
 * handlers are reached by reflection, so renaming them in a form breaks these tests at run time.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Credential_Safe.Controls;
using Credential_Safe.Models;
using Credential_Safe.Views;
using ErrorHandler;
using Security;
using SmartControls;
using Xunit;
using Record = FileManager.Record;

namespace Tests
{
	public class RecordTests
	{
		/// <summary>
		/// One key array is used both to create each file and to reload it in Reopen, so the two
		/// always match.
		/// </summary>
		static readonly string[] Keys = { Cryptographer.SHA256HashPassPhrase("master") };

		/// <summary>
		/// Looks up a non-public instance field by name and sets its Text; the cast throws if the
		/// field is not a Control.
		/// </summary>
		static void Set(Form form, string field, string text) => ((Control)TestPaths.Field(form, field)).Text = text;

		/// <summary>
		/// Calls the form's private Apply click handler with a null sender. If the method is
		/// renamed, GetMethod returns null and Invoke fails with NullReferenceException.
		/// </summary>
		static void Apply(Form form) =>
			form.GetType().GetMethod("btnApply_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

		static CredentialFile Reopen(CredentialFile file)
		{
			// A separate object over the same path, so assertions see what reached the file rather
			// than the in-memory records.
			var loaded = new CredentialFile(file.FilePath, Keys, null);
			// A failed load stops the test here instead of surfacing later as a missing record.
			Assert.True(loaded.LoadRecords());
			return loaded;
		}

		[Fact]
		public void CredentialAddedAndEditedInItsFormSurvivesReopening()
		{
			using (var d = DashboardTests.NewDashboard())
			{
				var file = DashboardTests.Open(d, DashboardTests.NewFile(d, Keys));
				// Every text field starts blank; the form supplies the values.
				var added = new Credential(file.NextKey, "", "", "", "", "", "", file);
				using (var form = new AECredential(added, false, file))
				{
					Set(form, "tbDescriptor", "Mail");
					Set(form, "tbUserName", "ann");
					Set(form, "tbPassword", "secret-pw");
					Apply(form);
					// With descriptor, user name and password filled in, Apply accepts the form
					// and sets its result to OK.
					Assert.Equal(DialogResult.OK, form.DialogResult);
				}
				// Applying the form also refreshes the dashboard's count box.
				Assert.Equal("1 credential(s) loaded.", DashboardTests.Get<TextBox>(d, "tbNumberLoaded").Text);
				// The password must not appear in plain form in the file's string form.
				Assert.DoesNotContain("secret-pw", file.ToString());

				var stored = new Credential(Reopen(file).GetRecord(added.RecordKey));
				Assert.Equal("secret-pw", stored.Password);
				// The second edit starts from the in-memory record and changes only the user name.
				using (var form = new AECredential(new Credential(file.GetRecord(added.RecordKey)), false, file))
				{
					Set(form, "tbUserName", "bob");
					Apply(form);
				}
				// The reloaded record under the same key has the new name, so the edit replaced
				// the record rather than adding one.
				Assert.Equal("bob", new Credential(Reopen(file).GetRecord(added.RecordKey)).UserName);

				Assert.True(file.RemoveRecord(added.RecordKey, true));
				// The reloaded file holds no records, so the removal reached the file.
				Assert.Equal(0, Reopen(file).NumberOfRecords);
			}
		}

		[Fact]
		public void ShowingThePasswordIsNoChangeButEditingAFieldIs()
		{
			using (var d = DashboardTests.NewDashboard())
			{
				var file = DashboardTests.Open(d, DashboardTests.NewFile(d, Keys));
				using (var form = new AECredential(new Credential(file.NextKey, "Mail", "ann", "pw", "", "", "", file), false, file))
				{
					// GetText serves as a change snapshot: toggling show-password must leave it
					// equal, while editing the notes must alter it.
					string unchanged = form.GetText();
					((CheckBox)TestPaths.Field(form, "cbShowPassword")).Checked = true;
					Assert.Equal(unchanged, form.GetText());
					Set(form, "tbNotes", "new");
					Assert.NotEqual(unchanged, form.GetText());
				}
			}
		}

		[Fact]
		public void CardKeepsTypeAndPhoneAndRefusesAPartPhoneNumber()
		{
			using (var d = DashboardTests.NewDashboard())
			{
				var file = DashboardTests.Open(d, DashboardTests.NewFile(d, Keys));
				var card = new Card(file.NextKey, file);
				using (var form = new AECard(card, false, file))
				{
					Set(form, "tbDescriptor", "Travel card");
					Set(form, "tbCardNumber", "4111111111111111");
					Set(form, "tbCVV", "123");
					((RadioButton)TestPaths.Field(form, "rbAmex")).Checked = true;
					var phone = (PhoneNumberEntry)TestPaths.Field(form, "phoneNumber");
					// Five digits, which is only part of a number.
					phone.PhoneNumber = "55512";
					// Read once and discarded, so the message checked below comes from the next
					// validation.
					MessageHandler.GetErrorMessage();
					Assert.False(form.ValidateControls());
					Assert.Contains("Last Four", MessageHandler.GetErrorMessage());
					((Control)TestPaths.Field(phone, "tbAreaCode")).Text = "";
					Assert.True(form.ValidateControls());
					phone.PhoneNumber = "5551234567";
					Assert.True(form.ValidateControls());
					Apply(form);
				}
				var stored = new Card(Reopen(file).GetRecord(card.RecordKey));
				// Checking the Amex button stores the type as "American Express".
				Assert.Equal("American Express", stored.CardType);
				Assert.Equal("5551234567", stored.PhoneNumber);
				Assert.Equal("123", stored.CVV);
				Assert.DoesNotContain("4111111111111111", file.ToString());

				// Opened read-only: unchecked type buttons are disabled and the stored type stays
				// checked.
				using (var view = new AECard(stored, true, file))
				{
					Assert.False(((RadioButton)TestPaths.Field(view, "rbVisa")).Enabled);
					Assert.True(((RadioButton)TestPaths.Field(view, "rbAmex")).Checked);
				}
			}
		}

		[Fact]
		public void ChallengeQuestionsPersistWithSecureAnswers()
		{
			using (var d = DashboardTests.NewDashboard())
			{
				// The record is written straight to the file with UpdateRecord, without a form or
				// an open dashboard.
				var file = DashboardTests.NewFile(d, Keys);
				var credential = new Credential(file.NextKey, "Bank", "ann", "pw", "", "", "", file);
				// Questions is read, changed and assigned back before the credential is written.
				var questions = credential.Questions;
				// The answer contains angle-bracket text, and the reload must return it character
				// for character.
				var question = new ChallengeQuestion(0, file) { Question = "First pet?", Answer = "Rex<@record>" };
				questions.Questions.Add(0, question);
				credential.Questions = questions;
				Assert.True(file.UpdateRecord(credential, true));
				// The answer text must not appear in plain form in the file's string form.
				Assert.DoesNotContain("Rex", file.ToString());

				var stored = new Credential(Reopen(file).GetRecord(credential.RecordKey)).Questions.Questions[0];
				Assert.Equal("First pet?", stored.Question);
				Assert.Equal("Rex<@record>", stored.Answer);
			}
		}

		[Fact]
		public void CopyActionsPutTheSelectedFieldOnTheClipboard()
		{
			using (var d = DashboardTests.NewDashboard())
			{
				var file = DashboardTests.NewFile(d, Keys);
				file.UpdateRecord(new Credential(file.NextKey, "Mail", "ann", "pw1", "", "", "", file), false);
				// Key 1 is the first key a new file hands out, as the first record added above.
				var br = new BaseRecord(file.GetRecord(1));
				// Clipboard access in Windows Forms needs an STA thread.
				br.CopyAttribute(Credential.att_Password);
				Assert.Equal("pw1", Clipboard.GetText());
				br.CopyAttribute(Credential.att_UserName);
				Assert.Equal("ann", Clipboard.GetText());
			}
		}

		[Fact]
		public void SearchFiltersByPlainFieldsAndKeepsTheSortColumn()
		{
			using (var d = DashboardTests.NewDashboard())
			{
				var file = DashboardTests.NewFile(d, Keys);
				file.UpdateRecord(new Credential(file.NextKey, "Mail", "ann", "zebra", "http://mail", "", "", file), false);
				file.UpdateRecord(new Credential(file.NextKey, "Bank", "bob", "pw", "http://bank", "", "", file), false);
				var list = DashboardTests.Get<RecordList>(d, "_lvCredentials");
				// Reading Handle creates the native list view before the sorter and listing are
				// used.
				Assert.NotEqual(IntPtr.Zero, list.Handle);
				list.Sorter.SortingColumn = 2;
				list.Sorter.Order = SortOrder.Descending;
				string Shown() => string.Join(",", list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));

				list.UpdateListing("", file.GetRecordListing(RecordTypes.CredentialRecordType));
				// With the sort set beforehand, the full listing shows Bank before Mail, and the
				// sort column survives the update.
				Assert.Equal("Bank,Mail", Shown());
				Assert.Equal(2, list.Sorter.SortingColumn);
				// "MAIL" matches "Mail", so the search ignores case.
				list.UpdateListing("MAIL", file.GetRecordListing(RecordTypes.CredentialRecordType));
				Assert.Equal("Mail", Shown());
				// "bob" is only the user name, so user names are searched too.
				list.UpdateListing("bob", file.GetRecordListing(RecordTypes.CredentialRecordType));
				Assert.Equal("Bank", Shown());
				list.UpdateListing("zebra", file.GetRecordListing(RecordTypes.CredentialRecordType));
				// "zebra" is only a password, so passwords are not searched and nothing is shown.
				Assert.Equal("", Shown());
			}
		}

		[Fact]
		public void RadioGroupTracksChecksAndDisablesTheRestWhenReadOnly()
		{
			var a = new RadioButton { Text = "A" };
			var b = new RadioButton { Text = "B", Checked = true };
			var group = new GroupBox();
			group.Controls.AddRange(new Control[] { a, b });
			// SelectedButton starts as whichever button is already checked, here B.
			var related = new RelatedRadioButtons(new[] { a, b });
			Assert.Same(b, related.SelectedButton);
			// Buttons are found by their Text.
			related.ButtonCheck("A");
			Assert.Same(a, related.SelectedButton);
			related.DisableUnchecked();
			Assert.True(a.Enabled);
			Assert.False(b.Enabled);
			// A text that names no button throws KeyNotFoundException.
			Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => related.ButtonCheck("C"));
		}

		[Fact]
		public void PhoneNumberSplitsJoinsAndRulesOnPartNumbers()
		{
			var phone = new PhoneNumberEntry();
			// Thirteen digits come back unchanged and validate, so digits beyond ten are kept.
			phone.PhoneNumber = "5551234567890";
			Assert.Equal("5551234567890", phone.PhoneNumber);
			Assert.True(phone.ValidateSC());
			var other = new PhoneNumberEntry();
			// An empty entry that is not required is valid.
			Assert.True(other.ValidateSC());
			other.PhoneNumber = "555123";
			Assert.Equal("555123", other.PhoneNumber);
			// Six digits are kept but refused as a partial number.
			Assert.False(other.ValidateSC());
			// A required number is refused empty and accepted whole.
			var required = new PhoneNumberEntry { Required = true };
			Assert.False(required.ValidateSC());
			required.PhoneNumber = "5551234567";
			Assert.True(required.ValidateSC());
		}

		[Fact]
		public void RelatedControlsShareOneHandler()
		{
			int clicks = 0;
			var menu = new ToolStripMenuItem();
			var context = new ToolStripMenuItem();
			var button = new SmartButton();
			// One handler is attached to all three controls, so each PerformClick adds one, giving
			// 3.
			var related = new RelatedControls(menu, context, button, (s, e) => clicks++);
			menu.PerformClick();
			context.PerformClick();
			button.PerformClick();
			Assert.Equal(3, clicks);
			related.Enabled = false;
			Assert.False(menu.Enabled || context.Enabled || button.Enabled);

			// Without a context-menu item, the menu item and the button still follow.
			var noContext = new RelatedControls(menu, button, (s, e) => clicks++);
			noContext.Enabled = true;
			noContext.ApplyAttributes(null, "Open");
			Assert.True(menu.Enabled && button.Enabled);
			Assert.Equal("Open", menu.Text);
		}
	}
}
