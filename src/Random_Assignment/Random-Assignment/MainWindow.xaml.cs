using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Random_Assignment
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// One shared instance, so repeated clicks draw from a single sequence instead of reseeding
        /// each time.
        /// </summary>
        private static readonly Random rand = new Random();

        /// <summary>
        /// Creates a new window with all of the components initialized.
        /// Adds event listeners to the textbox as well.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            textBox.KeyDown += textBox_KeyPress;
            textBox.GotFocus += textBox_GotFocus;
            textBox.LostFocus += textBox_LostFocus;
        }

        /// <summary>
        /// Event listener that calls addToList method when user hits enter key only if the textBox is focused.
        /// </summary>
        /// <param name="sender">textBox.</param>
        /// <param name="e">Event: key down.</param>
        private void textBox_KeyPress(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                this.addToList();
        }

        /// <summary>
        /// Event listener that clears the textBox when focus is received.
        /// </summary>
        /// <param name="sender">textBox.</param>
        /// <param name="e">Event arguments.</param>
        private void textBox_GotFocus(object sender, EventArgs e)
        {
            // Clears the "Name" placeholder set on LostFocus, and also any text already typed.
            this.textBox.Clear();
        }

        /// <summary>
        /// Event listener that resets the textBox when focus is lost.
        /// </summary>
        /// <param name="sender">textBox.</param>
        /// <param name="e">Event arguments.</param>
        private void textBox_LostFocus(object sender, EventArgs e)
        {
            textBox.Text = "Name";
        }

        /// <summary>
        /// Event handler registered with "Calculate" button to shuffle list in the *left* 
        /// listBox and sets the shuffled list to the *right* listBox.
        /// </summary>
        /// <param name="sender">"Calculate" button instance (button3).</param>
        /// <param name="e">Event arguments.</param>
        private void button_Click(object sender, RoutedEventArgs e)
        {
            // Drops the previous result so the right list only shows the latest shuffle.
            if (!(listBox2.Items.Count < 1))
                listBox2.Items.Clear();

            if(listBox1.Items.Count > 1)
            {
                string[] shuffledList = shuffleList(listBox1);

                for (int i = 0; i < listBox1.Items.Count; i++)
                    listBox2.Items.Add(shuffledList[i]);
            }

            else
                MessageBox.Show("Please input at least two names!", "Oops!");
        }

        /// <summary>
        /// Event listener registered with "Remove" button that removes selected item from 
        /// the *left* listBox.
        /// </summary>
        /// <param name="sender">"Remove" button.</param>
        /// <param name="e">Event arguments.</param>
        private void button2_Click(object sender, RoutedEventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected.
            if (!(listBox1.SelectedIndex == -1))
                listBox1.Items.RemoveAt(listBox1.SelectedIndex);
        }


        /// <summary>
        /// Event listener registered with "Submit" button that adds a new person to the
        /// *left* listBox.
        /// </summary>
        /// <param name="sender">"Submit" button.</param>
        /// <param name="e">Event arguments.</param>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            this.addToList();
        }

        /// <summary>
        /// Event listener registered with infoButton that shows a Message Box with
        /// author information.
        /// </summary>
        /// <param name="sender">infoButton</param>
        /// <param name="e">Event arguments.</param>
        private void infoButton_Click(object sender, RoutedEventArgs e)
        {
            MessageBox.Show("Author:\nJane Doe\njane.doe@mail.example", "Hat Picker v1.1");
        }

        /// <summary>
        /// Event listener registered with the textBox for text changes; does nothing.
        /// </summary>
        /// <param name="sender">textBox.</param>
        /// <param name="e">Event arguments.</param>
        private void textBox_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        /// <summary>
        /// Method used in button_Click event listener that shuffles the string in the listBox
        /// and returns it as an array of strings.
        /// </summary>
        /// <param name="l">A ListBox intended to be the listBox labeled "listBox1".</param>
        /// <returns>An array of strings that represents the same data found in the listBox.</returns>
        private string[] shuffleList(ListBox l)
        {
            // Callers must pass at least two items. With one item, the last slot can only ever hit
            // the restart case, and the recursion never ends. button_Click checks the count before
            // calling.
            int lSize = l.Items.Count;
            string[] arr = new string [lSize];

            bool restart = false;

            for (int i = 0; i < lSize; i++)
            {
                // Retries random indexes until one passes the rules, so the number of tries per
                // slot is unbounded but expected to be small.
                while (true)
                {
                    int randomIndex = rand.Next(0, lSize);

                    string term = l.Items[randomIndex].ToString();

                    // Rejecting randomIndex == i keeps each name out of its own slot. This relies
                    // on the names being unique, which addToList enforces, so a different index
                    // always means a different name.
                    if (!arr.Contains(term) && randomIndex != i)
                    {
                        arr[i] = term;
                        break;
                    }

                    else if (i == lSize - 1 && !arr.Contains(l.Items[i].ToString()))
                    {
                        restart = true;
                        break;
                    }
                }

                if (restart)
                {
                    break;
                }
            }

            if (restart == true)
                return this.shuffleList(l);

            return arr;
        }

        /// <summary>
        /// Used in button1_click and textBox_KeyPress event listeners to add a name to the
        /// left listBox.
        /// </summary>
        private void addToList()
        {
            if (String.IsNullOrWhiteSpace(textBox.Text))
                MessageBox.Show("Please input a name!", "Oops!");

            else
            {
                // Duplicate names are refused because shuffleList uses Contains to track used
                // names and would never finish with repeats.
                if (listBox1.Items.Contains(textBox.Text))
                    MessageBox.Show("Please use a different name!", "Oops!");

                else
                {
                    listBox1.Items.Add(textBox.Text);
                    textBox.Clear();
                }
            }
        }
    }
}
