#!/usr/bin/env bash
# End-to-end tests through the site that run.sh starts, with test bookings from id 9000.
cd "$(dirname "$0")/.."
site=http://127.0.0.1:8080 db=src/App_Data/carrental.db tmp=$(mktemp -d) passed=0 failed=0
setsid ./run.sh >"$tmp/out" 2>&1 & pid=$!
trap 'kill -- -$pid; sqlite3 $db "delete from tblBooking where pkBookingId>=9000"; rm -rf "$tmp"' EXIT
for i in {1..60}; do curl -sf -o /dev/null $site/MyBooking.aspx && break; sleep 1; done

booking() { # booking ID EMAIL TRANSACTIONSTATUS HOURS-AGO
    sqlite3 $db "insert or replace into tblBooking (pkBookingId, FName, EmailId, DropStateName,
        DropCityName, bdatetime, TransactionStatus) values ($1, 'Test$1', '$2', 'DState', 'DCity',
        datetime('now', 'localtime', '-$4 hours'), '$3')"
}
# post PAGE FIELD=VALUE...: GETs the page and posts its form back with its state and the fields.
post() {
    local page=$site/$1 state=() f; shift
    local html=$(curl -s -b "$tmp/jar" -c "$tmp/jar" $page)
    for f in __VIEWSTATE __EVENTVALIDATION; do
        state+=(--data-urlencode "$f=$(grep -o "id=\"$f\" value=\"[^\"]*" <<<"$html" | cut -d'"' -f4)")
    done
    for f; do state+=(--data-urlencode "$f"); done
    curl -s -i -b "$tmp/jar" -c "$tmp/jar" "${state[@]}" $page
}
lookup() { post MyBooking.aspx txt_mb_email=$1 txt_mb_bookingid=$2 btn_go=Go; }
status() { sqlite3 $db "select 'Status=' || Status from tblBooking where pkBookingId=$1"; }
check() { # check NAME TEXT PATTERN [PATTERN THAT MUST NOT STAND IN TEXT]
    if grep -qz "$3" <<<"$2" && ! { [ -n "$4" ] && grep -qz "$4" <<<"$2"; }
    then echo "ok   $1"; passed=$((passed + 1)); else echo "FAIL $1"; failed=$((failed + 1)); fi
}

booking 9001 paid@test.local Success 1
booking 9002 unpaid@test.local Pending 1
booking 9003 old@test.local Success 49

r=$(lookup paid@test.local 9001)
check "lookup of a paid booking goes to its details" "$r" "Location: .*MyBookingDetails.aspx"
r=$(lookup other@test.local 9001)
check "lookup with a wrong email is refused, fields emptied" "$r" "Invalid EmailId or BookingId" "value=\"9001\""
r=$(lookup unpaid@test.local 9002)
check "lookup of an unpaid booking is refused, fields emptied" "$r" "Invalid Email or BookingId" "value=\"9002\""

r=$(curl -s -b "$tmp/jar" $site/MyBookingDetails.aspx)
check "details show the booking, each field in its label" "$r" \
    'lbl_cname">Test9001 .*lbl_cemail">paid@test.local.*lbl_bookingid">9001.*lbl_drop_state">DState.*lbl_drop_city">DCity'
r=$(post MyBookingDetails.aspx __EVENTTARGET=lnk_btn_logout)$(curl -s -i -b "$tmp/jar" $site/MyBookingDetails.aspx)
check "log out goes to My Booking, and so do the details after it" "$r" \
    "Location: .*MyBooking.aspx.*Location: .*MyBooking.aspx"
lookup paid@test.local 9001 >/dev/null
r=$(post MyBookingDetails.aspx "btn_cancel_booking=Cancel Booking")$(status 9001)
r+=$(curl -s -b "$tmp/jar" $site/MyBookingDetails.aspx)
check "cancel within 48 hours cancels; the details then say so alone" "$r" \
    "Successfully Canceled Booking.*Status=2.*You already canceled booking" lbl_cname
lookup old@test.local 9003 >/dev/null
r=$(post MyBookingDetails.aspx "btn_cancel_booking=Cancel Booking")$(status 9003)
check "cancel after 48 hours is refused and the booking stays" "$r" "You cannot cancel booking.*Status=1" btn_cancel_booking

r=$(post ContactUs.aspx txt_Name=Ravi "txt_subject=Car hire" txt_Email=ravi@test.local txt_Phone=5550101 "txt_Msg=Need a van" btn_submit=Send)
check "Contact Us mails the message and empties the form" "$r$(cat "$tmp/out")" \
    "Successfully Send.*Subject: Car hire.*Ravi.*5550101.*Need a van" 'value="Ravi"'
r=$(post ContactUs.aspx txt_Name=Ravi txt_subject=Empty txt_Msg=Hi btn_submit=Send)
check "Contact Us without an email says so and sends nothing" "$r mails=$(grep -c 'MESSAGE FOLLOWS' "$tmp/out")" \
    "Error In Sending Try again.*mails=1"

echo "$passed passed, $failed failed"
[ $failed = 0 ]
